/*
 * Manages OrdemForn headers for a CodPrefeitura. Saving first asks the context's GetId for the
 * next CodOrdemForn of that CodPrefeitura, then inserts the order. Deleting is allowed only when
 * the stored order's Situacao is "AT". It removes the order's OrdemForn2 items through OF2Bo
 * before the header itself, and every other case raises an exception.
 */
using System;
using System.Linq;
using EntityLayer;
using System.Collections.Generic;

namespace Business
{
    public class OFBo
    {
        public static OrdemForn getOrdemForn(int IdOrdemForn)
        {
            OrdemForn objOrdemForn;

            using (var c = new gestaopubEntities())
            {
                objOrdemForn =
                    c.OrdemForn.Where(e => e.IdOrdemForn == IdOrdemForn).FirstOrDefault();
            }

            return objOrdemForn;
        }

        public static void Alterar(OrdemForn objOrdemForn)
        {
            var bo = new ClasseBaseDao<OrdemForn>();

            bo.Atualizar(objOrdemForn);
        }

        /// <summary>
        /// Filters on CodPrefeitura and returns the orders in ascending IdOrdemForn.
        /// </summary>
        public static List<OrdemForn> GetAllByEmpresa(int wIdEmpresa)
        {
            using (var c = new gestaopubEntities())
            {
                var Itens = (from e in c.OrdemForn
                             where e.CodPrefeitura == wIdEmpresa
                             orderby e.IdOrdemForn
                             select e);

                return Itens.ToList();
            }
        }
        public static void Salvar(OrdemForn objOrdemForn)
        {
            // CodOrdemForn must be set before Inserir, so GetId runs first in a separate context
            // that is closed before the insert; if GetId yields no value, Max or .Value throws and
            // nothing is inserted.
            Int32? novoID = 0;

            using (var c = new gestaopubEntities())
            {
                novoID = c.GetId(objOrdemForn.CodPrefeitura, "OrdemForn", 1).Max();
            }

            objOrdemForn.CodOrdemForn = novoID.Value;

            var bo = new ClasseBaseDao<OrdemForn>();

            bo.Inserir(objOrdemForn);
        }

        public static void Excluir(OrdemForn objOrdemForn)
        {
            using (var c = new gestaopubEntities())
            {
                // The stored row decides whether deletion is allowed, not the caller's object, so
                // a stale Situacao on the argument has no effect.
                var oOrdemForn = (from e in c.OrdemForn
                                  where e.IdOrdemForn == objOrdemForn.IdOrdemForn
                                  select e).FirstOrDefault();

                if (oOrdemForn != null && oOrdemForn.Situacao == "AT")
                {
                    // Items are removed before the header so that no OrdemForn2 row is left
                    // pointing at a deleted order; each item delete uses its own context, not c.
                    var lstOrdemForn2 = OF2Bo.GetAllByOF(oOrdemForn.IdOrdemForn);

                    //exclui itens da cotação
                    foreach (var Item in lstOrdemForn2)
                    {
                        OF2Bo.Excluir(Item);
                    }

                    var bo = new ClasseBaseDao<OrdemForn>();
                    // Deletes the caller's instance rather than oOrdemForn, which stays attached
                    // to c until the using block ends.
                    bo.Excluir(objOrdemForn);
                }
                else
                {
                    // Reached both when the id does not exist and when Situacao is anything other
                    // than "AT", so callers get the same message in either case.
                    throw new Exception("Não foi possivel excluir cotação.");
                }
            }
        }
    }
}
