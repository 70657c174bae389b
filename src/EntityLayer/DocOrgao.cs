/*
 * Entity linking a DOCUMENTO to a prefeitura code through IDPREFEITURA, with the DOCORGAOSETOR
 * rows under it. The entity holds only that code and has no PREFEITURA navigation property, so
 * DescPrefeitura opens its own context to fetch the description.
 */
namespace EntityLayer
{
    using Business;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    
    public partial class DOCORGAO
    {
        public DOCORGAO()
        {
            this.DOCORGAOSETOR = new HashSet<DOCORGAOSETOR>();
        }
    
        public int IDDOCORGAO { get; set; }
        public Nullable<int> IDPREFEITURA { get; set; }
        public int IDDOCUMENTO { get; set; }
    
        public virtual DOCUMENTO DOCUMENTO { get; set; }
        public virtual ICollection<DOCORGAOSETOR> DOCORGAOSETOR { get; set; }


        /// <summary>
        /// Each read queries PREFEITURA by code. A positive IDPREFEITURA with no matching row gives
        /// null.
        /// </summary>
        public virtual string DescPrefeitura
        {
            get
            {
                string retorno = null;

                // A null or non-positive IDPREFEITURA skips the query.
                if (IDPREFEITURA>0)
                {

                    using (gestaopubEntities db = new gestaopubEntities())
                    {
                        var prefeitura = db.PREFEITURA.
                            Where(e => e.CODPREFEITURA == IDPREFEITURA).Select(e => e.DESCRICAO).FirstOrDefault();

                        retorno = prefeitura;
                    }

                }
                return retorno;
            }
            // The setter discards any value.
            set
            { }

        }
    }
}
