/*
 * Entity for one chat message between IDPREFCARGO values, where the recipient id and DATA are
 * nullable but the sender id is not.
 */
namespace EntityLayer
{
    using System;
    
    public class ChatMessage
    {
        public int IDMESSAGE { get; set; }
        public int IDPREFCARGO_FROM { get; set; }
        public Nullable<int> IDPREFCARGO_TO { get; set; }
        public Nullable<System.DateTime> DATA { get; set; }
        public string IP { get; set; }
        public string LIDA { get; set; }
        public string MENSAGEM { get; set; }
        public string MESSAGERAW { get; set; }
    }
}
