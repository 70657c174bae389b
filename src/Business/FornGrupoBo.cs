/*
 * Maintains FornGrupo rows, found by IdFornGrupo or grouped by IDFORN. Single lookups and
 * per-supplier lists each query a short-lived gestaopubEntities context. Inserts, updates and
 * deletes go to a new ClasseBaseDao<FornGrupo>. The bulk delete is the only method that passes its
 * context into the DAO.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class FornGrupoBo
    {
        /// <summary>
        /// Null when no row has this IdFornGrupo.
        /// </summary>
        public static FornGrupo getFornGrupo(int IdFornGrupo)
        {
            FornGrupo objFornGrupo;

            using (var c = new gestaopubEntities())
            {
                objFornGrupo =
                    c.FornGrupo.Where(e => e.IdFornGrupo == IdFornGrupo).FirstOrDefault();
            }

            return objFornGrupo;
        }

        public static void Alterar(FornGrupo objFornGrupo)
        {
            var bo = new ClasseBaseDao<FornGrupo>();

            bo.Atualizar(objFornGrupo);
        }

        /// <summary>
        /// The list is built before the context closes; an IdForn with no groups gives an empty
        /// list.
        /// </summary>
        public static List<FornGrupo> GetAllByForn(int IdForn)
        {            
            using (var c = new gestaopubEntities())
            {
                var Itens = from e in c.FornGrupo
                            where e.IDFORN == IdForn
                            select e;

                return Itens.ToList();
            }
        }

        public static void Salvar(FornGrupo objFornGrupo)
        {
            var bo = new ClasseBaseDao<FornGrupo>();

            bo.Inserir(objFornGrupo);
        }

        public static void Excluir(FornGrupo objFornGrupo)
        {
            var bo = new ClasseBaseDao<FornGrupo>();
            bo.Excluir(objFornGrupo);           

        }

        /// <summary>
        /// Rows are loaded into c, and that same context is passed to each Excluir, so every
        /// deletion runs against the context that loaded the row; with no matches nothing is
        /// deleted.
        /// </summary>
        public static void ExcluirAllByForn(int IdForn)
        {
            using (var c = new gestaopubEntities())
            {
                var Itens = (from e in c.FornGrupo
                             where e.IDFORN == IdForn
                             select e).ToList();

                if (Itens.Count > 0)
                {
                    foreach (var item in Itens)
                    {
                        var bo = new ClasseBaseDao<FornGrupo>();
                        bo.Excluir(item, c);
                    }
                }
            }
        }
    }
}
