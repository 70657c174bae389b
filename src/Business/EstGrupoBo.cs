/*
 * Looks up, lists, saves and deletes EstGrupo rows, with each query in its own short-lived context
 * and each write going through ClasseBaseDao.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class EstGrupoBo
    {
        /// <summary>
        /// Returns the group with this IdGrupo, or null when none matches.
        /// </summary>
        public static EstGrupo getEstGrupo(int IdGrupo)
        {
            using (gestaopubEntities contexto = new gestaopubEntities())
            {
                var consulta = (from c in contexto.EstGrupo
                                where c.IdGrupo == IdGrupo
                                select c).FirstOrDefault();
                return consulta;
            }
        }

        public static void Alterar(EstGrupo objEstGrupo)
        {
            ClasseBaseDao<EstGrupo> objClasseBaseDao = new ClasseBaseDao<EstGrupo>();
            objClasseBaseDao.Atualizar(objEstGrupo);
        }

        /// <summary>
        /// Every group, sorted by Descricao, with no filter.
        /// </summary>
        public static List<EstGrupo> GetAllAlfa()
        {
            using (gestaopubEntities Ctx = new gestaopubEntities())
            {
                var consulta = from e in Ctx.EstGrupo
                               orderby e.Descricao
                               select e;
                return consulta.ToList();
            }
        }

        /// <summary>
        /// Only groups whose TpProdServ equals wTipo exactly, also sorted by Descricao; ToList runs
        /// the query before the context closes.
        /// </summary>
        public static List<EstGrupo> GetAllByTipo(string wTipo)
        {
            using (gestaopubEntities contexto = new gestaopubEntities())
            {
                var consulta = (from e in contexto.EstGrupo
                                where e.TpProdServ == wTipo
                                orderby e.Descricao
                                select e);
                return consulta.ToList();
            }
        }

        public static void Salvar(EstGrupo objEstGrupo)
        {
            ClasseBaseDao<EstGrupo> objClasseBaseDao = new ClasseBaseDao<EstGrupo>();
            objClasseBaseDao.Inserir(objEstGrupo);
        }

        /// <summary>
        /// Passes the caller's object straight to ClasseBaseDao with no lookup or status check,
        /// unlike EstCotacaoBo.Excluir.
        /// </summary>
        public static void Excluir(EstGrupo objEstGrupo)
        {
            ClasseBaseDao<EstGrupo> objClasseBaseDao = new ClasseBaseDao<EstGrupo>();
            objClasseBaseDao.Excluir(objEstGrupo);
        }

    }
}
