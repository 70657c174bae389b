/*
 * Static helpers for PERFILTAF rows, which pair an IDPERFIL with an IDTAREFA, and for the
 * ViewPefilTaf view over them. Single-row lookups detach what they return, list queries join the
 * view to TAREFAS to filter or sort on task columns, and writes go through
 * ClasseBaseDao<PERFILTAF>. ExcluirByPerfil chains these together: it lists a profile's view rows,
 * reloads each underlying PERFILTAF by IDPERFILTAF and deletes them one at a time.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;
using System.Data.Entity;

namespace Business
{
    public class PerfilTafBo
    {
        /// <summary>
        /// Returns an empty list, so every PERFILTAF passes.
        /// </summary>
        public static List<string> Validar(PERFILTAF objPerfilTaf)
        {
            List<string> lista = new List<string>();

            return lista;
        }

        public static PERFILTAF GetByID(int IDPerfilTaf)
        {
            ClasseBaseDao<PERFILTAF> f = new ClasseBaseDao<PERFILTAF>();
            // The key column is passed by name as a string for the generic lookup.
            return f.GetByID("IDPERFILTAF", IDPerfilTaf);
        }
        public static PERFILTAF getByTarefa(int IDPerfil, int IdTarefa)
        {
            PERFILTAF objPerfilTaf;

            using (gestaopubEntities d = new gestaopubEntities())
            {
                // Matches on both the profile id and the task id, detaches the first match before
                // the context closes, and returns null when there is no match.
                objPerfilTaf = d.PERFILTAF.Where(e => e.IDPERFIL == IDPerfil && e.IDTAREFA == IdTarefa).FirstOrDefault();
                if (objPerfilTaf != null) d.Entry(objPerfilTaf).State = EntityState.Detached;
            }

            return objPerfilTaf;
        }
        public static ViewPefilTaf getByTarefaAbrev(int IDPerfil, string wAbrev)
        {
            ViewPefilTaf objPerfilTaf;

            using (gestaopubEntities d = new gestaopubEntities())
            {
                // The join reaches TAREFAS only to filter by its ABREV, and the returned row comes
                // from the view.
                objPerfilTaf = (from e in d.ViewPefilTaf
                                join o in d.TAREFAS on e.IDTAREFA equals o.IDTAREFA
                                where e.IDPERFIL == IDPerfil
                                    && o.ABREV == wAbrev
                                select e).FirstOrDefault();
                if (objPerfilTaf != null) d.Entry(objPerfilTaf).State = EntityState.Detached;
            }

            return objPerfilTaf;
        }

        public static List<ViewPefilTaf> GetAllByQuery(string Filtros, List<object> Valores, string Ordem)
        {
            ClasseBaseDao<ViewPefilTaf> f = new ClasseBaseDao<ViewPefilTaf>();
            return f.GetByQuery(Filtros, Valores, Ordem);
        }

        public static List<ViewPefilTaf> GetAllByPerfil(int wIDPerfil)
        {
            using (gestaopubEntities d = new gestaopubEntities())
            {
                var a = (from e in d.ViewPefilTaf
                         join t in d.TAREFAS on e.IDTAREFA equals t.IDTAREFA
                         where e.IDPERFIL == wIDPerfil
                         orderby t.IDTAREFA
                         select e);

                return a.ToList();
            }

        }
        public static List<ViewPefilTaf> GetAllByPerfilMenu(int wIDPerfil)
        {
            using (gestaopubEntities d = new gestaopubEntities())
            {
                // Only rows whose task has a null TIPO are kept, and the sort groups rows that
                // share an IDPAI, orders them by ORDEM and breaks ties by task id.
                var a = (from e in d.ViewPefilTaf
                         join t in d.TAREFAS on e.IDTAREFA equals t.IDTAREFA
                         where e.IDPERFIL == wIDPerfil && t.TIPO == null
                         orderby e.IDPAI, e.ORDEM, t.IDTAREFA
                         select e);

                return a.ToList();
            }

        }
        public static void Alterar(PERFILTAF objPERFILTAF)
        {
            ClasseBaseDao<PERFILTAF> f = new ClasseBaseDao<PERFILTAF>();
            f.Atualizar(objPERFILTAF);
        }

        public static void Salvar(PERFILTAF objPERFILTAF)
        {
           ClasseBaseDao<PERFILTAF> f = new ClasseBaseDao<PERFILTAF>();
            f.Inserir(objPERFILTAF);
        }

        public static void Excluir(PERFILTAF objPERFILTAF)
        {
            ClasseBaseDao<PERFILTAF> f = new ClasseBaseDao<PERFILTAF>();
            f.Excluir(objPERFILTAF);
        }
       
        public static void ExcluirByPerfil(int wIDPerfil)
        {
            List<ViewPefilTaf> wLista = GetAllByPerfil(wIDPerfil);

            foreach (var o in wLista)
            {
                // Excluir takes a PERFILTAF, not the view type, so each view row is mapped back
                // through IDPERFILTAF, which costs one GetByID and one Excluir call per row.
                PERFILTAF p = GetByID(o.IDPERFILTAF);
                Excluir(p);
            }
        }

    }
}
