/*
 * Names a subgroup by CodGrupo within an IdGrupo. Items.DescSubGrupo finds its Descricao by
 * matching CodGrupo alone, without IdGrupo.
 */
namespace EntityLayer
{
    using System.Collections.Generic;
    
    public class EstSubGrupo
    {
        public EstSubGrupo()
        {
            this.Items = new HashSet<Items>();
        }
    
        public int CodGrupo { get; set; }
        public string Descricao { get; set; }
        public int IdGrupo { get; set; }
    
        public virtual ICollection<Items> Items { get; set; }
    }
}
