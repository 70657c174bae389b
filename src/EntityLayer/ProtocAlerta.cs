/*
 * Holds one ProtocAlerta row. The only required link is IdDespacho, with the ProtocoloDesp
 * navigation beside it. IdProtocolo, IDPREFCARGO, IDSETORPREF, DTALERTA and DTCADASTRO are all
 * nullable.
 */
namespace EntityLayer
{
    using System;
    
    public class ProtocAlerta
    {
        public int IDPROTOCALERTA { get; set; }
        public Nullable<System.DateTime> DTALERTA { get; set; }
        public Nullable<System.DateTime> DTCADASTRO { get; set; }
        public string TIPO { get; set; }
        public Nullable<int> IDPREFCARGO { get; set; }
        public Nullable<int> IDSETORPREF { get; set; }
        /// <summary>
        /// Non-nullable, so every row carries an IdDespacho value even when IdProtocolo is null.
        /// </summary>
        public int IdDespacho { get; set; }
        public Nullable<int> IdProtocolo { get; set; }
    
        public virtual ProtocoloDesp ProtocoloDesp { get; set; }
        public virtual Protocolo Protocolo { get; set; }
    }
}
