/*
 * Holds one SETOR row keyed by CODSETOR, with DESCRICAO and a GERENCIAL string. It is the parent
 * of the PREFCARGO, ProtocoloDesp, Requisicao and Protocolo collections, and Requisicao reaches it
 * through its nullable CODSETOR.
 */
namespace EntityLayer
{
    using System.Collections.Generic;
    
    public class SETOR
    {
        /// <summary>
        /// All four collections start as empty HashSets, never null, on a new instance.
        /// </summary>
        public SETOR()
        {
            this.PREFCARGO = new HashSet<PREFCARGO>();
            this.ProtocoloDesp = new HashSet<ProtocoloDesp>();
            this.Requisicao = new HashSet<Requisicao>();
            this.Protocolo = new HashSet<Protocolo>();
        }
    
        public int CODSETOR { get; set; }
        public string DESCRICAO { get; set; }
        public string GERENCIAL { get; set; }
    
        public virtual ICollection<PREFCARGO> PREFCARGO { get; set; }
        public virtual ICollection<ProtocoloDesp> ProtocoloDesp { get; set; }
        public virtual ICollection<Requisicao> Requisicao { get; set; }
        public virtual ICollection<Protocolo> Protocolo { get; set; }
    }
}
