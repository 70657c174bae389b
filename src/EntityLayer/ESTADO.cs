/*
 * Entity keyed by the string SIGLA, with a description and the DIRIGENTE and PREFEITURA rows that
 * reference it, both collections starting as empty HashSets.
 */
namespace EntityLayer
{
    using System.Collections.Generic;
    
    public partial class ESTADO
    {
        public ESTADO()
        {
            this.DIRIGENTE = new HashSet<DIRIGENTE>();
            this.PREFEITURA = new HashSet<PREFEITURA>();
        }
    
        public string SIGLA { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<DIRIGENTE> DIRIGENTE { get; set; }
        public virtual ICollection<PREFEITURA> PREFEITURA { get; set; }
    }
}
