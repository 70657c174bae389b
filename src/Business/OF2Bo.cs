/*
 * Handles OrdemForn2 rows, the item lines that belong to one OrdemForn through IdOrdemForn. Each
 * read uses its own gestaopubEntities context, and each write uses a new
 * ClasseBaseDao<OrdemForn2>. OFBo.Excluir calls GetAllByOF and Excluir from here to clear an
 * order's items before it removes the order itself.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class OF2Bo
    {
        /// <summary>
        /// Null when no line has this IdOrdemForn2.
        /// </summary>
        public static OrdemForn2 getOrdemForn2(int IdOrdemForn2)
        {
            OrdemForn2 objOrdemForn2;

            using (var c = new gestaopubEntities())
            {
                objOrdemForn2 =
                    c.OrdemForn2.Where(e => e.IdOrdemForn2 == IdOrdemForn2).FirstOrDefault();
            }

            return objOrdemForn2;
        }

        public static void Alterar(OrdemForn2 objOrdemForn2)
        {
            var bo = new ClasseBaseDao<OrdemForn2>();

            bo.Atualizar(objOrdemForn2);
        }

        public static List<OrdemForn2> GetAll()
        {
            return new ClasseBaseDao<OrdemForn2>().GetAll();
        }

        /// <summary>
        /// Returns every item of one order, with no ordering applied, as a list built before the
        /// context closes; an order with no items gives an empty list.
        /// </summary>
        public static List<OrdemForn2> GetAllByOF(int IdOrdemForn)
        {
            using (var c = new gestaopubEntities())
            {
                var Itens = from e in c.OrdemForn2
                            where e.IdOrdemForn == IdOrdemForn
                            select e;

                return Itens.ToList();
            }
        }

        public static void Salvar(OrdemForn2 objOrdemForn2)
        {
            var bo = new ClasseBaseDao<OrdemForn2>();

            bo.Inserir(objOrdemForn2);
        }

        public static void Excluir(OrdemForn2 objOrdemForn2)
        {
            var bo = new ClasseBaseDao<OrdemForn2>();
            bo.Excluir(objOrdemForn2);
        }

        /// <summary>
        /// Deletes all items of one order and passes the loading context c to each Excluir, so each
        /// row is removed through the context that loaded it; OFBo.Excluir does not call this and
        /// removes items one at a time instead.
        /// </summary>
        public static void ExcluirAllByOF(int idOrdemForn)
        {
            using (var c = new gestaopubEntities())
            {
                var Itens = (from e in c.OrdemForn2
                             where e.IdOrdemForn == idOrdemForn
                             select e).ToList();

                if (Itens.Count > 0)
                {
                    foreach (var item in Itens)
                    {                       
                        var bo = new ClasseBaseDao<OrdemForn2>();
                        bo.Excluir(item, c);
                    }
                }
            }
        }
    }
}
