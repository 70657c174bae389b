/*
 * Holds one PREFEITURA keyed by CODPREFEITURA: identity, address, contact, logo and NET* mail
 * settings, plus seven child collections. PREFFOLHA, PREFLEGISLA and PREFLICITA each point back to
 * it through a required CODPREFEITURA. It also holds a single ESTADO reference.
 */
namespace EntityLayer
{
    using System;
    using System.Collections.Generic;
    
    public class PREFEITURA
    {
        /// <summary>
        /// All seven collections start as empty HashSets, never null, so a new record can take
        /// children before it is saved.
        /// </summary>
        public PREFEITURA()
        {
            this.PREFCARGO = new HashSet<PREFCARGO>();
            this.Protocolo = new HashSet<Protocolo>();
            this.SETORPREF = new HashSet<SETORPREF>();
            this.PREFPROGRAMA = new HashSet<PREFPROGRAMA>();
            this.PREFLICITA = new HashSet<PREFLICITA>();
            this.PREFFOLHA = new HashSet<PREFFOLHA>();
            this.PREFLEGISLA = new HashSet<PREFLEGISLA>();
        }
    
        /// <summary>
        /// Int key that the child rows' CODPREFEITURA values must equal for their PREFEITURA
        /// navigation to resolve.
        /// </summary>
        public int CODPREFEITURA { get; set; }
        public string DESCRICAO { get; set; }
        public string ABREV { get; set; }
        public string CIDADE { get; set; }
        public string SITE { get; set; }
        public string SITUACAO { get; set; }
        public string ENDERECO { get; set; }
        public string BAIRRO { get; set; }
        public string FONE1 { get; set; }
        public string FONE2 { get; set; }
        public string LOGOTIPO { get; set; }
        public string CNPJ { get; set; }
        public string CEP { get; set; }
        public string INSCEST { get; set; }
        public string FAX { get; set; }
        public string EMAIL { get; set; }
        public string SIGLA { get; set; }
        public string LOGOCABECALHO { get; set; }
        public string LOGORODAPE { get; set; }
        /// <summary>
        /// NETEMAIL through NETPORTA group the SMTP settings. NETSSL is a string, not a bool, and
        /// NETPORTA may be null, so readers have to parse or default both.
        /// </summary>
        public string NETEMAIL { get; set; }
        public string NETSMTP { get; set; }
        public string NETSSL { get; set; }
        public string NETLOGIN { get; set; }
        public string NETPASSWORD { get; set; }
        public Nullable<int> NETPORTA { get; set; }
        public string TIPO { get; set; }
        /// <summary>
        /// Nullable, so a PREFEITURA may have no IDSETORPROT set at all.
        /// </summary>
        public Nullable<int> IDSETORPROT { get; set; }
        public string TRANSP_BETHA { get; set; }
        public string TRANSP_BETHA_URL { get; set; }
    
        /// <summary>
        /// Single reference with no matching foreign-key property declared on this class.
        /// </summary>
        public virtual ESTADO ESTADO { get; set; }
        public virtual ICollection<PREFCARGO> PREFCARGO { get; set; }
        public virtual ICollection<Protocolo> Protocolo { get; set; }
        public virtual ICollection<SETORPREF> SETORPREF { get; set; }
        public virtual ICollection<PREFPROGRAMA> PREFPROGRAMA { get; set; }
        public virtual ICollection<PREFLICITA> PREFLICITA { get; set; }
        public virtual ICollection<PREFFOLHA> PREFFOLHA { get; set; }
        public virtual ICollection<PREFLEGISLA> PREFLEGISLA { get; set; }
    }
}
