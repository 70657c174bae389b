/*
 * Entity for a document attached to a required Protocolo, with description, a page count held as
 * text, SRC, an optional TIPODOC code and an optional ProtocoloDesp link.
 */
namespace EntityLayer
{
    using System;
    
    public partial class Docs_Anexados
    {
        public int IdDoc { get; set; }
        public string Descricao { get; set; }
        public string NumPaginas { get; set; }
        public int IdProtocolo { get; set; }
        public string SRC { get; set; }
        public Nullable<int> TIPODOC { get; set; }
        public Nullable<int> IdDespacho { get; set; }
    
        public virtual Protocolo Protocolo { get; set; }
        public virtual ProtocoloDesp ProtocoloDesp { get; set; }
    }
}
