/*
 * Manages ComInterna records and their per-recipient ComInterna2 rows. Recipient queries join the
 * two tables and filter on the recipient's IDPREFCARGO and the Lido flag. Salvar numbers a new
 * record from a counter scoped by CodPrefeitura and stamps year and date before inserting. Excluir
 * removes the linked ComInterna2 rows before the ComInterna itself. Each method opens and disposes
 * its own context, so results are materialised before they are returned.
 */
using EntityLayer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Business
{
    public class ComInternaBo
    {
        public static ComInterna getComInterna(int IdComInterna)
        {
            ComInterna objComInterna;

            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {
                objComInterna = ctx.ComInterna.Where(e => e.IdComInterna == IdComInterna).FirstOrDefault();

            }
            return objComInterna;
        }
        public static void Alterar(ComInterna objComInterna)
        {
            var dao = new ClasseBaseDao<ComInterna>();
            dao.Atualizar(objComInterna);
        }

        public static List<ComInterna> GetAllByEmpresa(int wIdEmpresa)
        {
            List<ComInterna> ls;

            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {
                var query = ctx.ComInterna.Where(e => e.CodPrefeitura == wIdEmpresa).OrderBy(e => e.IdComInterna);
                ls = query.ToList();
            }
            return ls;
        }
        public static List<ComInterna> GetAllByDest(int wDestinatario, bool Lidas)
        {
            string wSitLido;
            // Lidas true selects rows whose Lido is "S"; false selects "N".
            if (Lidas) { wSitLido = "S"; } else { wSitLido = "N"; }
            List<ComInterna> ls;

            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {

                // A ComInterna appears once for each matching ComInterna2 row, so the join is what
                // ties a record to a recipient.
                var query = from e in ctx.ComInterna
                            join c in ctx.ComInterna2 on e.IdComInterna equals c.IdComInterna
                            where (c.IDPREFCARGO == wDestinatario && c.Lido == wSitLido)
                            orderby e.IdComInterna
                            select e;

                ls = query.ToList();
            }
            return ls;
        }
        public static int GetCountAllByDest(int wDestinatario)
        {
            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {

                var query = from e in ctx.ComInterna
                            join c in ctx.ComInterna2 on e.IdComInterna equals c.IdComInterna
                            where (c.IDPREFCARGO == wDestinatario && c.Lido == "N")
                            orderby e.IdComInterna
                            select e.IdComInterna;

                // Counts the join rows with Lido "N"; the orderby does not change the count.
                return query.Count();

            }

        }

        public static void Salvar(ComInterna objComInterna)
        {
            var dao = new ClasseBaseDao<ComInterna>();
            int? novoID = 0;
            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {
                // The counter is scoped by the record's CodPrefeitura, so numbering runs
                // separately for each CodPrefeitura. If no value comes back, Max or novoID.Value
                // throws before anything is inserted.
                novoID = ctx.GetId(objComInterna.CodPrefeitura, "ComInterna", 1).Max();
            }

            objComInterna.CodComInterna = novoID.Value;
            // Year and timestamp come from the local clock at save time and overwrite whatever the
            // caller set.
            objComInterna.AnoComInterna = DateTime.Now.Year; 
            objComInterna.DtCadastro = DateTime.Now;
            dao.Inserir(objComInterna);
        }
        public static void Excluir(ComInterna objComInterna)
        {
            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {
                // The lookup only checks that the record exists; the delete below uses the
                // caller's objComInterna, not mRetorno.
                var query = ctx.ComInterna.Where(e => e.IdComInterna == objComInterna.IdComInterna);
                ComInterna mRetorno = query.FirstOrDefault();

                if (mRetorno != null )
                {
                    // Recipient rows are removed first, each through ComInterna2Bo, so the parent
                    // is deleted only after its children.
                    List<ComInterna2> objComInt2 = ComInterna2Bo.GetAllByComInterna(mRetorno.IdComInterna);
                    foreach(ComInterna2 item in objComInt2)
                    {
                        ComInterna2Bo.Excluir(item);
                    }
                    var dao = new ClasseBaseDao<ComInterna>();
                    dao.Excluir(objComInterna);
                }
                else
                {
                    // A missing record ends in a plain Exception rather than a silent no-op.
                    throw new Exception("Não foi possivel excluir cotação.");
                }
            }

        }
    }
}
