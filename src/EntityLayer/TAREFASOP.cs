/*
 * Holds one OPERACAO belonging to a single TAREFAS through the required IDTAREFA. PERFILTAF rows
 * reference it, and that collection starts empty.
 */
namespace EntityLayer
{
    using System.Collections.Generic;
    
    public class TAREFASOP
    {
        public TAREFASOP()
        {
            this.PERFILTAF = new HashSet<PERFILTAF>();
        }
    
        public int IDTAREFASOP { get; set; }
        public int IDTAREFA { get; set; }
        public string OPERACAO { get; set; }
    
        public virtual ICollection<PERFILTAF> PERFILTAF { get; set; }
        public virtual TAREFAS TAREFAS { get; set; }
    }
}
