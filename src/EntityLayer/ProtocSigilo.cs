/*
 * Holds one ProtocSigilo row bound to a single Protocolo by the required IdProtocolo. It also
 * records an optional DtCadastro, an optional IdPrefCargoCad and a Situacao string.
 */
namespace EntityLayer
{
    using System;
    
    public class ProtocSigilo
    {
        public int IdProtocSigilo { get; set; }
        public int IdProtocolo { get; set; }
        public Nullable<System.DateTime> DtCadastro { get; set; }
        public Nullable<int> IdPrefCargoCad { get; set; }
        public string Situacao { get; set; }
    
        public virtual Protocolo Protocolo { get; set; }
    }
}
