/*
 * Holds one TAREFAS row keyed by IDTAREFA, with ABREV, DESCRICAO, PAGINA, TIPO and ORDEM. Its
 * nullable IDPAI points at another TAREFAS row. PERFILTAF and TAREFASOP rows hang off it.
 */
namespace EntityLayer
{
    using System;
    using System.Collections.Generic;
    
    public class TAREFAS
    {
        /// <summary>
        /// Both collections start empty so a new TAREFAS never exposes null children.
        /// </summary>
        public TAREFAS()
        {
            this.PERFILTAF = new HashSet<PERFILTAF>();
            this.TAREFASOP = new HashSet<TAREFASOP>();
        }
    
        public int IDTAREFA { get; set; }
        public string ABREV { get; set; }
        public string DESCRICAO { get; set; }
        public string PAGINA { get; set; }
        /// <summary>
        /// Null for a row with no parent, which PERFILTAF.IDPAI reports as 0.
        /// </summary>
        public Nullable<int> IDPAI { get; set; }
        public string TIPO { get; set; }
        public Nullable<int> ORDEM { get; set; }
    
        public virtual ICollection<PERFILTAF> PERFILTAF { get; set; }
        public virtual ICollection<TAREFASOP> TAREFASOP { get; set; }
    }
}
