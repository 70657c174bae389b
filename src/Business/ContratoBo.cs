/*
 * Stores contracts together with their supplier data. Reads eager-load FORNECEDOR so the supplier
 * is still usable after the per-call context is gone. Salvar marks a contract "AT" and assigns its
 * IdContrato from the shared counter before inserting. Excluir deletes only contracts still "AT",
 * removing their ContratoItems first. "AT" is also the value GetAllByForn and GetAllByReq filter
 * on, so contracts saved here show up in both.
 */
using EntityLayer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Business
{
    public class ContratoBo
    {
        public static Contrato getContrato(int IdContrato)
        {
            Contrato objContrato;

            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {
                // Include loads FORNECEDOR with the contract in this same query, because ctx is
                // disposed before the caller sees the result.
                objContrato = ctx.Contrato.Include("FORNECEDOR").Where(e => e.IdContrato == IdContrato).FirstOrDefault();

            }
            return objContrato;
        }
        public static void Alterar(Contrato objContrato)
        {
            var dao = new ClasseBaseDao<Contrato>();
            dao.Atualizar(objContrato);
        }

        public static List<Contrato> GetAllByEmpresa(int wIdEmpresa)
        {
            List<Contrato> ls;

            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {
                // Every contract of the CodPrefeitura, whatever its Situacao, ordered by
                // IdContrato.
                var query = ctx.Contrato.Include("FORNECEDOR").Where(e => e.CodPrefeitura == wIdEmpresa).OrderBy(e => e.IdContrato);
                ls = query.ToList();
            }
            return ls;
        }
        public static List<Contrato> GetAllByForn(int wIdForn, int wIdPrefeitura)
        {
            List<Contrato> ls;

            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {
                // The supplier, the CodPrefeitura and Situacao "AT" must all match; results are
                // ordered by NumContrato.
                var query = ctx.Contrato.Include("FORNECEDOR").Where(e => e.IDFORN == wIdForn && e.CodPrefeitura == wIdPrefeitura && e.Situacao == "AT").OrderBy(e => e.NumContrato);
                ls = query.ToList();
            }
            return ls;
        }
        public static List<Contrato> GetAllByReq(int wIdForn)
        {
            List<Contrato> ls;

            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {
                // Filters only by IDFORN and Situacao "AT", so that supplier's "AT" contracts from
                // every CodPrefeitura are returned.
                var query = ctx.Contrato.Include("FORNECEDOR").Where(e => e.IDFORN == wIdForn && e.Situacao == "AT").OrderBy(e => e.NumContrato);
                ls = query.ToList();
            }
            return ls;
        }

        public static void Salvar(Contrato objContrato)
        {
            // Set before insertion so every saved contract starts in the "AT" state that the list
            // queries and Excluir look for.
            objContrato.Situacao = "AT";
            var dao = new ClasseBaseDao<Contrato>();
            int? novoID = 0;
            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {
                // IdContrato is the table's key, so the number comes from the one counter that
                // every municipality shares (company 0); Max picks the single value from its
                // result. If it yields nothing, Max throws and no row is inserted.
                novoID = ctx.GetId(0, "Contrato", 1).Max();
            }

            objContrato.IdContrato = novoID.Value;
            dao.Inserir(objContrato);
        }
        public static void Excluir(Contrato objContrato)
        {
            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {
                var query = ctx.Contrato.Where(e => e.IdContrato == objContrato.IdContrato);
                Contrato mRetorno = query.FirstOrDefault();

                // A missing contract and one whose stored Situacao is no longer "AT" both fall to
                // the exception; the check reads the database row, not the passed object.
                if (mRetorno != null
                    && mRetorno.Situacao == "AT")
                {
                    // Items are deleted one by one through ContratoItemsBo before the contract
                    // itself is deleted.
                    List<ContratoItems> objContratoItems = ContratoItemsBo.GetAllByContrato(mRetorno.IdContrato);
                    foreach (ContratoItems item in objContratoItems)
                    {
                        ContratoItemsBo.Excluir(item);
                    }
                    var dao = new ClasseBaseDao<Contrato>();
                    dao.Excluir(objContrato);
                }
                else
                {
                    throw new Exception("Não foi possivel excluir cotação.");
                }
            }
        }
    }
}
