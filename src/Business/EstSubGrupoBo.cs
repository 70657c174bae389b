/*
 * Reads and writes EstSubGrupo rows. Lookups and ordered lists query a short-lived context, while
 * insert, update and delete go through ClasseBaseDao<EstSubGrupo>.
 */
using EntityLayer;
using System.Collections.Generic;
using System.Linq;

namespace Business
{
    public class EstSubGrupoBo
    {
        /// <summary>
        /// Filters on CodGrupo and returns the first matching row, or null when none matches.
        /// Several rows sharing a CodGrupo give no fixed choice.
        /// </summary>
        public static EstSubGrupo getEstSubGrupo(int CodGrupo)
        {
            using (var ctx = new gestaopubEntities())
            {
                var registro = (from e in ctx.EstSubGrupo
                                where e.CodGrupo == CodGrupo
                                select e).FirstOrDefault();
                return registro;
            }

        }

        public static void Alterar(EstSubGrupo objEstSubGrupo)
        {
            ClasseBaseDao<EstSubGrupo> cl = new ClasseBaseDao<EstSubGrupo>();
            cl.Atualizar(objEstSubGrupo);
        }
        /// <summary>
        /// Returns every subgroup across all groups, sorted by Descricao.
        /// </summary>
        public static List<EstSubGrupo> GetAllAlfa()
        {
            using (var ctx = new gestaopubEntities())
            {
                var item = from e in ctx.EstSubGrupo
                                orderby e.Descricao
                                select e;
                return item.ToList();
            }
        }
        /// <summary>
        /// Filters on IdGrupo, not the CodGrupo used by getEstSubGrupo, and sorts by Descricao. An
        /// unknown group yields an empty list.
        /// </summary>
        public static List<EstSubGrupo> GetAllByGrupo(int wIdGrupo)
        {
            using (var ctx = new gestaopubEntities())
            {
                var subs = from e in ctx.EstSubGrupo
                           where e.IdGrupo == wIdGrupo
                           orderby e.Descricao
                           select e;
                return subs.ToList();
            }
        }


        public static void Salvar(EstSubGrupo objEstSubGrupo)
        {
            ClasseBaseDao<EstSubGrupo> cl = new ClasseBaseDao<EstSubGrupo>();
            cl.Inserir(objEstSubGrupo);
        }

       public static void Excluir(EstSubGrupo objEstSubGrupo)
        {
            ClasseBaseDao<EstSubGrupo> cl = new ClasseBaseDao<EstSubGrupo>();
            cl.Excluir(objEstSubGrupo);
        }
    }
}
