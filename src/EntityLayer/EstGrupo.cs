/*
 * Names a product group by IdGrupo and Descricao. FornGrupo links suppliers to it, and
 * Items.DescGrupo and FornGrupo.DescGrupo both read its Descricao.
 */
namespace EntityLayer
{
    using System.Collections.Generic;
    
    public class EstGrupo
    {
        public EstGrupo()
        {
            this.FornGrupo = new HashSet<FornGrupo>();
        }
    
        public int IdGrupo { get; set; }
        public string Descricao { get; set; }
        public string TpProdServ { get; set; }
    
        public virtual ICollection<FornGrupo> FornGrupo { get; set; }
    }
}
