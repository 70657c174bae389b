/*
 * Entity pairing an IDPREFCARGO with an IP and an optional DATA.
 */
namespace EntityLayer
{
    using System;
    
    public class ChatUsers
    {
        public int IDPREFCARGO { get; set; }
        public string IP { get; set; }
        public Nullable<System.DateTime> DATA { get; set; }
    }
}
