/*
 * Entity for a person record with identity documents, address, contact details, SITUACAO, Login,
 * Senha and sexo, linked to an ESTADO and to PREFCARGO, ProtocoloDesp, ComInterna and Protocolo
 * rows. The constructor sets all four collection navigations to empty HashSets, so a new instance
 * can collect related rows without null checks. The single ESTADO reference starts null until it
 * is set or loaded.
 */
namespace EntityLayer
{
    using System.Collections.Generic;
    
    public partial class DIRIGENTE
    {
        public DIRIGENTE()
        {
            this.PREFCARGO = new HashSet<PREFCARGO>();
            this.ProtocoloDesp = new HashSet<ProtocoloDesp>();
            this.ComInterna = new HashSet<ComInterna>();
            this.Protocolo = new HashSet<Protocolo>();
        }
    
        public int CODDIRIGENTE { get; set; }
        public string NOME { get; set; }
        public string CPF { get; set; }
        public string RG { get; set; }
        public string RGORGAO { get; set; }
        public string RGUF { get; set; }
        public string ENDERECO { get; set; }
        public string BAIRRO { get; set; }
        public string CIDADE { get; set; }
        public string FONE { get; set; }
        public string FONE2 { get; set; }
        public string CELULAR { get; set; }
        public string EMAIL { get; set; }
        public string SITUACAO { get; set; }
        public string OUTRASINF { get; set; }
        public string CEP { get; set; }
        public string SIGLA { get; set; }
        public string Login { get; set; }
        public string Senha { get; set; }
        public string sexo { get; set; }
    
        public virtual ESTADO ESTADO { get; set; }
        public virtual ICollection<PREFCARGO> PREFCARGO { get; set; }
        public virtual ICollection<ProtocoloDesp> ProtocoloDesp { get; set; }
        public virtual ICollection<ComInterna> ComInterna { get; set; }
        public virtual ICollection<Protocolo> Protocolo { get; set; }
    }
}
