/*
 * Handles NOTAFISCAL invoice headers: fetch by id, list by supplier order or by prefeitura code,
 * and insert, update or delete. Deleting an invoice first clears its NOTAFISCAL2 items via
 * NotaFiscal2Bo, then removes the header.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class NotaFiscalBo
    {

        public static NOTAFISCAL getNOTAFISCAL(int IdNOTAFISCAL)
        {
            using (var c = new gestaopubEntities())
            {
                NOTAFISCAL campo = c.NOTAFISCAL.Where(e => e.IdNotaFiscal == IdNOTAFISCAL).FirstOrDefault();

                return campo;

            }
        }

        public static void Alterar(NOTAFISCAL objNOTAFISCAL)
        {
            var db = new ClasseBaseDao<NOTAFISCAL>();
            db.Atualizar(objNOTAFISCAL);
        }
        public static List<NOTAFISCAL> GetAllByEmpresa(int wIdEmpresa)
        {
            using (var c = new gestaopubEntities())
            {
                // Inner join with OrdemForn: only invoices whose IdOrdemForn matches an order with
                // CodPrefeitura equal to wIdEmpresa are returned, sorted by IdNotaFiscal; invoices
                // without a matching order are left out.
                var lista = from e in c.NOTAFISCAL
                            join o in c.OrdemForn on e.IdOrdemForn equals o.IdOrdemForn
                            where o.CodPrefeitura == wIdEmpresa
                            orderby e.IdNotaFiscal
                            select e;
                return lista.ToList();
            }
        }

        public static List<NOTAFISCAL> GetAllByOF(int wIdOF)
        {
            using (var c = new gestaopubEntities())
            {
                var lista = c.NOTAFISCAL.Where(e => e.IdOrdemForn == wIdOF).OrderBy(e => e.IdNotaFiscal);
                return lista.ToList();
            }
        }

        public static void Salvar(NOTAFISCAL objNOTAFISCAL)
        {
            var db = new ClasseBaseDao<NOTAFISCAL>();
            db.Inserir(objNOTAFISCAL);
        }

        public static void Excluir(NOTAFISCAL objNOTAFISCAL)
        {
            using (var c = new gestaopubEntities())
            {
                // Items go first, in their own context, so no item row keeps this invoice id once
                // the header is gone; if this call throws, the header is not deleted.
                NotaFiscal2Bo.ExcluirAllByNF(objNOTAFISCAL.IdNotaFiscal);

                var db = new ClasseBaseDao<NOTAFISCAL>();
                db.Excluir(objNOTAFISCAL, c);
            }
        }


    }



}
