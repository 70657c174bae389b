/*
 * Reads and writes INTERESSADO records through the gestaopubEntities context and the generic
 * ClasseBaseDao. Each query opens its own short-lived context and calls ToList before the context
 * is disposed, so callers get plain objects rather than live queries. Inserts, updates and deletes
 * are handed to ClasseBaseDao unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;
using EntityLayer;


namespace Business
{
    public class InteressadoBo
    {
        public static INTERESSADO getbyId(int IdInteressado)
        {
            INTERESSADO winteressado;
            using (gestaopubEntities context = new gestaopubEntities())
            {
                winteressado = context.INTERESSADO.Where(e => e.CODINTERESSADO == IdInteressado).FirstOrDefault();
                // Detaching stops this context from tracking the loaded record, so the returned
                // instance is not tied to it; when no record matches, null is returned and nothing
                // is detached.
                if (winteressado != null)
                    context.Entry(winteressado).State = EntityState.Detached;
            }
            return winteressado;

        }

        public static List<INTERESSADO> GetAll()
        {
            return new ClasseBaseDao<INTERESSADO>().GetAll();
        }

        public static List<INTERESSADO> GetAllAlfa()
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var result = context.INTERESSADO.OrderBy(e => e.DESCRICAO);
                return result.ToList();
            }

        }

        public static List<INTERESSADO> GetAllByCodPrefeitura(int wCodPrefeitura)
        {
            // codPrefeitura is compared as text, so the number is converted before the query: 12
            // becomes "12" and matches only that exact string.
            string wCod = wCodPrefeitura.ToString();
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var result = context.INTERESSADO.Where(e => e.codPrefeitura == wCod).OrderBy(e => e.DESCRICAO);
                return result.ToList();
            }

        }



        public static void Alterar(INTERESSADO objINTERESSADO)
        {
            new ClasseBaseDao<INTERESSADO>().Atualizar(objINTERESSADO);
        }

        public static void Salvar(INTERESSADO objINTERESSADO)
        {
            new ClasseBaseDao<INTERESSADO>().Inserir(objINTERESSADO);
        }

        public static void Excluir(INTERESSADO objINTERESSADO)
        {
            new ClasseBaseDao<INTERESSADO>().Excluir(objINTERESSADO);
        }

    }
}
