/*
 * Static helpers for TAREFAS rows. Lookups by IDTAREFA or ABREV read from a short-lived context
 * and return the first match or null, and one listing sorts by DESCRICAO. Update, insert, delete
 * and the unsorted listing go through ClasseBaseDao<TAREFAS>.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class TarefasBo
    {
        public static TAREFAS GetTarefa(int IdTarefa)
        {
            TAREFAS objTarefa;

            using (gestaopubEntities d = new gestaopubEntities())
            {
                // Unlike the PERFIL lookups, the entity is not marked Detached before the context
                // is disposed.
                objTarefa = d.TAREFAS.Where(e => e.IDTAREFA == IdTarefa).FirstOrDefault();
            }

            return objTarefa;
        }
        public static TAREFAS GetTarefaByAbrev(string wAbrev)
        {
            TAREFAS objTarefa;

            using (gestaopubEntities d = new gestaopubEntities())
            {
                objTarefa = d.TAREFAS.Where(e => e.ABREV == wAbrev).FirstOrDefault();
            }

            return objTarefa;
        }
        public static void Alterar(TAREFAS objTAREFA)
        {
            ClasseBaseDao<TAREFAS> f = new ClasseBaseDao<TAREFAS>();
            f.Atualizar(objTAREFA);
        }

        public static List<TAREFAS> GetAll()
        {
            ClasseBaseDao<TAREFAS> f = new ClasseBaseDao<TAREFAS>();
            return f.GetAll();
        }
        public static List<TAREFAS> GetAllAlfa()
        {
            using (gestaopubEntities d = new gestaopubEntities())
            {
                var a = d.TAREFAS.OrderBy(e => e.DESCRICAO);
                // ToList runs before disposal because the query is deferred.
                return a.ToList();
            }
        }
        public static void Salvar(TAREFAS objTAREFA)
        {
            ClasseBaseDao<TAREFAS> f = new ClasseBaseDao<TAREFAS>();
            f.Inserir(objTAREFA);
        }

        public static void Excluir(TAREFAS objTAREFA)
        {
            ClasseBaseDao<TAREFAS> f = new ClasseBaseDao<TAREFAS>();
            f.Excluir(objTAREFA);
        }

    }
}
