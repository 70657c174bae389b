/*
 * Entity with an id and a description, referenced by FORNDOC rows through the FORNDOC collection
 * that the constructor starts empty.
 */
namespace EntityLayer
{
    using System.Collections.Generic;
    
    public class Negativa
    {
        public Negativa()
        {
            this.FORNDOC = new HashSet<FORNDOC>();
        }
    
        public int IdNegativa { get; set; }
        public string Descricao { get; set; }
    
        public virtual ICollection<FORNDOC> FORNDOC { get; set; }
    }
}
