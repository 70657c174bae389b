/*
 * Static data-access methods for EstCotacaoPreco rows. Lookups and lists open their own
 * gestaopubEntities context, query it and dispose it on return. Single-row insert, update and
 * delete go through a ClasseBaseDao<EstCotacaoPreco> made for each call. Rows are grouped by
 * IdCotacaoForn, which both the list and the bulk delete filter on.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;
using System.Data.Entity;

namespace Business
{
    public class EstCotacaoPrecoBo
    {
        public static EstCotacaoPreco getEstCotacaoPreco(int IdEstCotacaoPreco)
        {
            using (gestaopubEntities db = new gestaopubEntities())
            {
                // The parameter is matched against IdCotacaoFornProd. The first matching row is
                // returned, or null if there is none.
                EstCotacaoPreco obj = db.EstCotacaoPreco.Where(e => e.IdCotacaoFornProd == IdEstCotacaoPreco).FirstOrDefault();
                return obj;
            }
        }

        public static EstCotacaoPreco getEstCotacaoPrecoProd(int IdEstCotacaoForn, int IdProduto)
        {
            using (gestaopubEntities db = new gestaopubEntities())
            {
                // Both IdCotacaoForn and IdProduto must match. If several rows share the pair,
                // only the first one the query yields is returned.
                EstCotacaoPreco obj = db.EstCotacaoPreco.Where(e => e.IdCotacaoForn == IdEstCotacaoForn && e.IdProduto == IdProduto).FirstOrDefault();
                return obj;
            }
        }

        public static void Alterar(EstCotacaoPreco objEstCotacaoPreco)
        {
            ClasseBaseDao<EstCotacaoPreco> objEstCotacaoPrecoDao = new ClasseBaseDao<EstCotacaoPreco>();
            objEstCotacaoPrecoDao.Atualizar(objEstCotacaoPreco);
        }

        public static List<EstCotacaoPreco> GetAll()
        {
            ClasseBaseDao<EstCotacaoPreco> objEstCotacaoPrecoDao = new ClasseBaseDao<EstCotacaoPreco>();
            List<EstCotacaoPreco> objEstCotacaoPreco = objEstCotacaoPrecoDao.GetAll();

            return objEstCotacaoPreco;
        }

        public static List<EstCotacaoPreco> GetAllByCotacaoForn(int IdCotacaoForn)
        {
            using (gestaopubEntities db = new gestaopubEntities())
            {
                var query = from e in db.EstCotacaoPreco
                            where e.IdCotacaoForn == IdCotacaoForn
                            select e;

                // ToList runs the query before the context is disposed, so callers get a
                // materialized list. The list is empty when the quotation has no rows.
                return query.ToList();

            }
        }

        public static void Salvar(EstCotacaoPreco objEstCotacaoPreco)
        {
            ClasseBaseDao<EstCotacaoPreco> objEstCotacaoPrecoDao = new ClasseBaseDao<EstCotacaoPreco>();
            objEstCotacaoPrecoDao.Inserir(objEstCotacaoPreco);
        }

        public static void Excluir(EstCotacaoPreco objEstCotacaoPreco)
        {
            ClasseBaseDao<EstCotacaoPreco> objEstCotacaoPrecoDao = new ClasseBaseDao<EstCotacaoPreco>();
            objEstCotacaoPrecoDao.Excluir(objEstCotacaoPreco);
        }

        public static void ExcluirAllByCotacao(int codCotacaoForn)
        {
            using (gestaopubEntities db = new gestaopubEntities())
            {
                var query = from e in db.EstCotacaoPreco
                            where e.IdCotacaoForn == codCotacaoForn
                            select e;
                // The rows are loaded through db, and that same context is handed to each Excluir
                // call. The deletions therefore act on the context that tracks these entities
                // rather than on a new one.
                List<EstCotacaoPreco> itens = query.ToList();

                if (itens.Count > 0)
                {
                    foreach (EstCotacaoPreco item in itens)
                    {
                        ClasseBaseDao<EstCotacaoPreco> objEstCotacaoPrecoDao = new ClasseBaseDao<EstCotacaoPreco>();

                        objEstCotacaoPrecoDao.Excluir(item, db);
                    }
                }
            }
        }

    }
}
