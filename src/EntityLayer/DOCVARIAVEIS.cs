/*
 * Entity with NOME, DESCRICAO, TIPO, DICA and an optional ORDEM, reached from documents through
 * DOCVARDOC rows; its DOCVARDOC collection starts as an empty HashSet.
 */
namespace EntityLayer
{
    using System;
    using System.Collections.Generic;
    
    public partial class DOCVARIAVEIS
    {
        public DOCVARIAVEIS()
        {
            this.DOCVARDOC = new HashSet<DOCVARDOC>();
        }
    
        public int IDVAR { get; set; }
        public string NOME { get; set; }
        public string DESCRICAO { get; set; }
        public string TIPO { get; set; }
        public string DICA { get; set; }
        public Nullable<int> ORDEM { get; set; }
    
        public virtual ICollection<DOCVARDOC> DOCVARDOC { get; set; }
    }
}
