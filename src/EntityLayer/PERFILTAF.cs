/*
 * Join row tying one PERFIL to one TAREFAS and one TAREFASOP through three required ids. IDPAI and
 * DescTarefa read the task's parent id and DESCRICAO straight from the database. Each read opens
 * its own gestaopubEntities context and runs one query.
 */
namespace EntityLayer
{
    using System;
    using System.Linq;
    
    public class PERFILTAF
    {
        public virtual int IDPAI
        {
            get
            {
                // Stays 0 when IDTAREFA is zero or negative, because the query is skipped.
                int IDPAI = 0;
                if (this.IDTAREFA > 0)
                {
                    using (gestaopubEntities dbContext = new gestaopubEntities())
                    {
                        int? PAI = dbContext.TAREFAS.Where(e => e.IDTAREFA == this.IDTAREFA).Select(e => e.IDPAI).FirstOrDefault();
                        // Convert.ToInt32 turns a null IDPAI into 0, and also a missing task row,
                        // where FirstOrDefault yields null.
                        IDPAI = Convert.ToInt32(PAI);
                    }
                }
                return IDPAI;
            }
            // Assignments are discarded, so every read queries again.
            set { }

        }

        public virtual string DescTarefa
        {
            get
            {
                // Stays null when IDTAREFA is not positive or no TAREFAS row matches.
                string DESCRICAO = null;
                if (this.IDTAREFA > 0)
                {
                    using (gestaopubEntities dbContext = new gestaopubEntities())
                    {
                        DESCRICAO = dbContext.TAREFAS.Where(e => e.IDTAREFA == this.IDTAREFA).Select(e => e.DESCRICAO).FirstOrDefault();
                    }
                }
                return DESCRICAO;
            }
            set { }
        }
    
        public int IDPERFILTAF { get; set; }
        public int IDPERFIL { get; set; }
        public int IDTAREFA { get; set; }
        public int IDTAREFASOP { get; set; }
    
        public virtual PERFIL PERFIL { get; set; }
        public virtual TAREFASOP TAREFASOP { get; set; }
        public virtual TAREFAS TAREFAS { get; set; }
    }
}
