/*
 * Handles contract line items. The reads by id and by contract plus item code include the related
 * Items, and GetAllByContrato returns the rows without it. ExcluirAllByContrato loads a contract's
 * items and deletes them within a single context. Every other write goes through a new
 * ClasseBaseDao<ContratoItems>.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class ContratoItemsBo
    {
        public static ContratoItems getContratoItems(int IdContratoItems)
        {
            ContratoItems objContrato;

            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {
                objContrato = ctx.ContratoItems.Include("Items").Where(e => e.IdContratoItems == IdContratoItems).FirstOrDefault();

            }
            return objContrato;
        }
        public static ContratoItems getContratoItemByCodItem(int IdContrato, int CodItem)
        {
            ContratoItems objContrato;

            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {
                // Both IdContrato and CodItem must match; there is no ordering, so if several rows
                // match, which one is returned is not fixed.
                objContrato = ctx.ContratoItems.Include("Items").Where(e => e.IdContrato == IdContrato &&
                   e.CodItem == CodItem).FirstOrDefault();

            }
            return objContrato;
        }
        public static void Alterar(ContratoItems objContratoItems)
        {
            var dao = new ClasseBaseDao<ContratoItems>();
            dao.Atualizar(objContratoItems);
        }

        public static List<ContratoItems> GetAll()
        {
            var dao = new ClasseBaseDao<ContratoItems>();
            return dao.GetAll();
        }
        public static List<ContratoItems> GetAllByContrato(int IdContrato)
        {
            List<ContratoItems> ls;

            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {
                // Items is not eager-loaded here, unlike in the two single-item reads.
                var query = ctx.ContratoItems.Where(e => e.IdContrato == IdContrato);
                ls = query.ToList();
            }
            return ls;
        }

        public static void Salvar(ContratoItems objContratoItems)
        {
            var dao = new ClasseBaseDao<ContratoItems>();

            dao.Inserir(objContratoItems);
        }
        public static void Excluir(ContratoItems objContratoItems)
        {
            var dao = new ClasseBaseDao<ContratoItems>();
            dao.Excluir(objContratoItems);

        }
        public static void ExcluirAllByContrato(int idContrato)
        {
            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {
                // Loads the rows in this ctx and passes that same ctx to each dao.Excluir call, so
                // loading and deleting share one context.
                List<ContratoItems> ls = ctx.ContratoItems.Where(e => e.IdContrato == idContrato).ToList();
                // A contract with no items simply deletes nothing.
                if (ls.Count > 0)
                {
                    foreach (ContratoItems item in ls)
                    {
                        // A new DAO is built for each item, but every one receives the shared ctx.
                        var dao = new ClasseBaseDao<ContratoItems>();
                        dao.Excluir(item, ctx);
                    }
                }

            }

        }
    }
}
