/*
 * Entity for a document record with description, type, text and ARQUIVO, linked to a DOCTIPO and
 * to DOCVARDOC, DOCORGAO and DOCORGAOSETOR rows, each collection starting empty. DescTipoDoc looks
 * up the type description through DocTipoBo on every read instead of using the DOCTIPO navigation
 * property, and its setter discards any value.
 */
namespace EntityLayer
{
    using System;
    using System.Collections.Generic;
    using Business;
    
    public partial class DOCUMENTO
    {
        public DOCUMENTO()
        {
            this.DOCVARDOC = new HashSet<DOCVARDOC>();
            this.DOCORGAO = new HashSet<DOCORGAO>();
            this.DOCORGAOSETOR = new HashSet<DOCORGAOSETOR>();
        }
    
        public int IDDOCUMENTO { get; set; }
        public string DESCRICAO { get; set; }
        public string TIPO { get; set; }
        public string TEXTO { get; set; }
        public Nullable<int> IDDOCTIPO { get; set; }
        public string ARQUIVO { get; set; }
    
        public virtual DOCTIPO DOCTIPO { get; set; }
        public virtual ICollection<DOCVARDOC> DOCVARDOC { get; set; }
        public virtual ICollection<DOCORGAO> DOCORGAO { get; set; }
        public virtual ICollection<DOCORGAOSETOR> DOCORGAOSETOR { get; set; }


        public virtual string DescTipoDoc
        {
            get
            {
                string TipoDocDesc = null;
                // A null or non-positive IDDOCTIPO gives null without a lookup.
                if (IDDOCTIPO > 0)
                {
                    var Tipodoc = DocTipoBo.getbyId(Convert.ToInt32(IDDOCTIPO));
                    TipoDocDesc = Tipodoc.DESCRICAO;
                }

                return TipoDocDesc;
            }

            set
            { }
        }



    }
}
