/*
 * Entity assigning a SETORPREF row, by the nullable IDPREFSETOR, to a document under one DOCORGAO
 * row. DescSetor fetches the description through its own context rather than a navigation
 * property.
 */
namespace EntityLayer
{
    using Business;
    using System;
    using System.Linq;
    
    public partial class DOCORGAOSETOR
    {
        public int IDDOCORGAOSETOR { get; set; }
        public Nullable<int> IDPREFSETOR { get; set; }
        public int IDDOCUMENTO { get; set; }
        public int IDDOCORGAO { get; set; }
    
        public virtual DOCORGAO DOCORGAO { get; set; }
        public virtual DOCUMENTO DOCUMENTO { get; set; }


         /// <summary>
         /// Each read queries SETORPREF. When no row matches, the description is null.
         /// </summary>
         public virtual string DescSetor
        {
            get
            {
                string retorno = null;

                // A null or non-positive IDPREFSETOR gives null without a query.
                if (IDPREFSETOR>0)
                {

                    using (gestaopubEntities db = new gestaopubEntities())
                    {
                        var Setor = db.SETORPREF.
                            Where(e => e.IDSETORPREF == IDPREFSETOR).Select(e => e.DESCRICAO).FirstOrDefault();

                        retorno = Setor;
                    }

                }
                return retorno;
            }
            set
            { }

        }
    }
}
