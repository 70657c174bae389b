/*
 * Manages NOTAFISCAL2 item rows, keyed by IdNotaItem and grouped under an invoice by IdNotaFiscal.
 * Single reads and per-invoice lists query a fresh context per call, plain writes go through
 * ClasseBaseDao, and ExcluirAllByNF removes every item of one invoice; NotaFiscalBo.Excluir calls
 * it before deleting the invoice itself.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class NotaFiscal2Bo
    {

        public static NOTAFISCAL2 getNOTAFISCAL2(int IdNOTAFISCAL2)
        {
            using (var c = new gestaopubEntities())
            {
                // The argument is matched against IdNotaItem, the item key, not IdNotaFiscal; null
                // if none matches.
                NOTAFISCAL2 campo = c.NOTAFISCAL2.Where(e => e.IdNotaItem == IdNOTAFISCAL2).FirstOrDefault();

                return campo;

            }
        }

        public static void Alterar(NOTAFISCAL2 objNOTAFISCAL2)
        {
            var db = new ClasseBaseDao<NOTAFISCAL2>();
            db.Atualizar(objNOTAFISCAL2);
        }
        public static List<NOTAFISCAL2> GetAll()
        {
            return new ClasseBaseDao<NOTAFISCAL2>().GetAll();
        }
        public static List<NOTAFISCAL2> GetAllByNF(int IdNOTAFISCAL)
        {
            using (var c = new gestaopubEntities())
            {
                var lista = c.NOTAFISCAL2.Where(e => e.IdNotaFiscal == IdNOTAFISCAL);
                return lista.ToList();
            }
        }

        public static void Salvar(NOTAFISCAL2 objNOTAFISCAL2)
        {
            var db = new ClasseBaseDao<NOTAFISCAL2>();
            db.Inserir(objNOTAFISCAL2);
        }

        public static void Excluir(NOTAFISCAL2 objNOTAFISCAL2)
        {
            var db = new ClasseBaseDao<NOTAFISCAL2>();
            db.Excluir(objNOTAFISCAL2);
        }
        public static void ExcluirAllByNF(int idNOTAFISCAL)
        {
            using (var c = new gestaopubEntities())
            {
                // ToList loads all items of the invoice before any delete, and an id with no items
                // deletes nothing.
                var lista = c.NOTAFISCAL2.Where(e => e.IdNotaFiscal == idNOTAFISCAL).ToList();

                if (lista.Count > 0)
                {
                    foreach (NOTAFISCAL2 i in lista)
                    {
                        var db = new ClasseBaseDao<NOTAFISCAL2>();
                        db.Excluir(i, c);
                    }
                }
            }
        }


    }



}
