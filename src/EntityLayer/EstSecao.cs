/*
 * Names a section by CodSecao and Descricao and holds the related Items, starting from an empty
 * set.
 */
namespace EntityLayer
{
    using System.Collections.Generic;
    
    public class EstSecao
    {
        public EstSecao()
        {
            this.Items = new HashSet<Items>();
        }
    
        public int CodSecao { get; set; }
        public string Descricao { get; set; }
    
        public virtual ICollection<Items> Items { get; set; }
    }
}
