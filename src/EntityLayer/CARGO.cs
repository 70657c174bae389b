/*
 * Entity holding a CARGO's code, description and type, whose constructor gives PREFCARGO an empty
 * HashSet so a new object's PREFCARGO is not null.
 */
namespace EntityLayer
{
    using System.Collections.Generic;
    
    public class CARGO
    {
        public CARGO()
        {
            this.PREFCARGO = new HashSet<PREFCARGO>();
        }
    
        public int CODCARGO { get; set; }
        public string DESCRICAO { get; set; }
        public string TIPO { get; set; }
    
        public virtual ICollection<PREFCARGO> PREFCARGO { get; set; }
    }
}
