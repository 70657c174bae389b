/*
 * SETORPREF is an Entity Framework entity for a sector row. It has address and phone columns, a
 * status, a parent id IDPAI and a nullable IDRESP. The constructor starts its eight collections of
 * related rows empty. A second partial part of the class resolves IDRESP to a name. ViewPrefCargo
 * carries the same IDRESP to flag whether a position is the responsible one.
 */
namespace EntityLayer
{
    using System;
    using System.Collections.Generic;

    public partial class SETORPREF
    {
        /// <summary>
        /// Gives every collection navigation an empty HashSet, so that adding to any of them on a
        /// new sector does not throw.
        /// </summary>
        public SETORPREF()
        {
            this.ComInterna = new HashSet<ComInterna>();
            this.PREFCARGO = new HashSet<PREFCARGO>();
            this.Protocolo = new HashSet<Protocolo>();
            this.ProtocoloDesp = new HashSet<ProtocoloDesp>();
            this.Requisicao = new HashSet<Requisicao>();
            this.Contrato = new HashSet<Contrato>();
            this.DocGer = new HashSet<DocGer>();
            this.PREFPROGRAMA = new HashSet<PREFPROGRAMA>();
        }

        /// <summary>
        /// Key of the row. Protocolo, ProtocoloDesp, PREFCARGO and PREFPROGRAMA refer to it through
        /// their IDSETORPREF columns.
        /// </summary>
        public int IDSETORPREF { get; set; }
        public string DESCRICAO { get; set; }
        public string USAREND_PREF { get; set; }
        public string ENDERECO { get; set; }
        public string BAIRRO { get; set; }
        public string CIDADE { get; set; }
        public string CEP { get; set; }
        public string FONE { get; set; }
        public string FONE2 { get; set; }
        public string SITUACAO { get; set; }
        public int CODPREFEITURA { get; set; }
        public string SIGLA { get; set; }
        /// <summary>
        /// A non-nullable int, separate from the key IDSETORPREF.
        /// </summary>
        public int CODSETOR { get; set; }
        public string LICITAR { get; set; }
        /// <summary>
        /// Parent sector id; null for a sector with no parent.
        /// </summary>
        public Nullable<int> IDPAI { get; set; }
        public string TIPO { get; set; }
        /// <summary>
        /// Holds a PREFCARGO id. DescResp resolves it through PrefCargoBo. When it is null,
        /// DescResp returns a single space.
        /// </summary>
        public Nullable<int> IDRESP { get; set; }

        public virtual ICollection<ComInterna> ComInterna { get; set; }
        public virtual ICollection<PREFCARGO> PREFCARGO { get; set; }
        public virtual PREFEITURA PREFEITURA { get; set; }
        public virtual ICollection<Protocolo> Protocolo { get; set; }
        public virtual ICollection<ProtocoloDesp> ProtocoloDesp { get; set; }
        public virtual ICollection<Requisicao> Requisicao { get; set; }
        public virtual ICollection<Contrato> Contrato { get; set; }
        public virtual ICollection<DocGer> DocGer { get; set; }
        public virtual ICollection<PREFPROGRAMA> PREFPROGRAMA { get; set; }
    }
}
