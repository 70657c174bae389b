/*
 * Entity with an id and a description that groups PREFPROGRAMA rows; the constructor starts that
 * collection as an empty set.
 */
namespace EntityLayer
{
    using System.Collections.Generic;
    
    public class ORGAOFEDERAL
    {
        public ORGAOFEDERAL()
        {
            this.PREFPROGRAMA = new HashSet<PREFPROGRAMA>();
        }
    
        public int IDORGAOFED { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<PREFPROGRAMA> PREFPROGRAMA { get; set; }
    }
}
