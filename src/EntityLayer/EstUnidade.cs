/*
 * Describes a unit keyed by the string CodUnd, with an optional QtdDecimal. It gathers the related
 * Items, whose CodUnd is also a string.
 */
namespace EntityLayer
{
    using System;
    using System.Collections.Generic;
    
    public class EstUnidade
    {
        public EstUnidade()
        {
            this.Items = new HashSet<Items>();
        }
    
        public string CodUnd { get; set; }
        public string Descricao { get; set; }
        public Nullable<int> QtdDecimal { get; set; }
    
        public virtual ICollection<Items> Items { get; set; }
    }
}
