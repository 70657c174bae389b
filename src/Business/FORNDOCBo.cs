/*
 * Reads, inserts, updates and deletes FORNDOC rows, either one at a time or all rows that share
 * one IDFORN value. Each lookup opens its own gestaopubEntities context and closes it before
 * returning. Each write goes through a new ClasseBaseDao<FORNDOC>, so no method shares a context
 * with another.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class FORNDOCBo
    {
        /// <summary>
        /// Returns null when no row has this IdFornDoc, and the context is disposed before the
        /// entity is returned.
        /// </summary>
        public static EntityLayer.FORNDOC getFORNDOC(int IdFORNDOC)
        {
            FORNDOC objFORNDOC;

            using (var c = new gestaopubEntities())
            {
                objFORNDOC =
                    c.FORNDOC.Where(e => e.IdFornDoc == IdFORNDOC).FirstOrDefault();
            }

            return objFORNDOC;
        }

        public static void Alterar(EntityLayer.FORNDOC objFORNDOC)
        {
            var bo = new ClasseBaseDao<FORNDOC>();

            bo.Atualizar(objFORNDOC);
        }

        /// <summary>
        /// ToList runs inside the using block because the query is lazy and could not run after the
        /// context is disposed; an IdForn with no documents gives an empty list.
        /// </summary>
        public static List<EntityLayer.FORNDOC> GetAllByForn(int IdForn)
        {            
            using (var c = new gestaopubEntities())
            {
                var Itens = from e in c.FORNDOC
                            where e.IDFORN == IdForn
                            select e;

                return Itens.ToList();
            }
        }

        public static void Salvar(EntityLayer.FORNDOC objFORNDOC)
        {
            var bo = new ClasseBaseDao<FORNDOC>();

            bo.Inserir(objFORNDOC);
        }

        public static void Excluir(EntityLayer.FORNDOC objFORNDOC)
        {
            var bo = new ClasseBaseDao<FORNDOC>();
            bo.Excluir(objFORNDOC);           

        }

        /// <summary>
        /// Loads the matching rows in context c, then hands each one to a new ClasseBaseDao without
        /// passing c along; when nothing matches, the loop is skipped and nothing is deleted.
        /// </summary>
        public static void ExcluirAllByForn(int IdForn)
        {
            using (var c = new gestaopubEntities())
            {
                var Itens = (from e in c.FORNDOC
                             where e.IDFORN == IdForn
                             select e).ToList();

                if (Itens.Count > 0)
                {
                    foreach (var item in Itens)
                    {
                        var bo = new ClasseBaseDao<FORNDOC>();
                        bo.Excluir(item);
                    }
                }
            }
        }
    }
}
