/*
 * Queries and deletes Docs_Anexados rows, filtered by IdDoc, IdProtocolo or IdDespacho. Each query
 * opens its own gestaopubEntities context and turns its results into a count or a list before the
 * context is disposed. Single-row update, insert and delete go through ClasseBaseDao, and the bulk
 * delete by IdProtocolo reuses the query's context for every delete.
 * DeleteDocs_AnexadosByIdProtocolo only forwards to ExcluirAllByProtocolo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

using System.Linq.Expressions;

namespace Business
{
    public class DocsAnexadosBo
    {
        /// <summary>
        /// Returns the row whose IdDoc matches, or null; unlike the getbyId methods in DocTipoBo
        /// and TratamentoBo, the result is not detached before the context closes.
        /// </summary>
        public static Docs_Anexados getById(int IdDoc)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var registro = (from e in context.Docs_Anexados 
                                where e.IdDoc == IdDoc
                                select e).FirstOrDefault();

                return registro;
            }
        }

        public static void Alterar(Docs_Anexados objDocAnexados)
        {
            new ClasseBaseDao<Docs_Anexados>().Atualizar(objDocAnexados);
        }

        /// <summary>
        /// Counts the rows whose IdProtocolo matches, with the count done in the query rather than
        /// after loading rows. No matches give 0, and three linked rows give 3.
        /// </summary>
        public static int recuperaTotalDePaginas(int IdProtocolo)
        {
            using (gestaopubEntities c = new gestaopubEntities())
            {
                var totPaginas = (from e in c.Docs_Anexados
                                  where e.IdProtocolo == IdProtocolo
                                  select e.IdDoc).Count();

                return totPaginas;
            }

        }

        public static List<Docs_Anexados> GetAll()
        {
            return new ClasseBaseDao<Docs_Anexados>().GetAll();
        }

        public static List<Docs_Anexados> GetAllByProtocolo(int IdProtocolo)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var retorno = from e in context.Docs_Anexados
                              where e.IdProtocolo == IdProtocolo
                              orderby e.IdDoc
                              select e;

                return retorno.ToList();
            }
        }

        public static List<Docs_Anexados> GetAllByDespacho(int IdDespacho)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var retorno = from e in context.Docs_Anexados
                              where e.IdDespacho == IdDespacho
                              orderby e.IdDoc
                              select e;

                return retorno.ToList();
            }
        }

        /// <summary>
        /// Returns how many rows carry this IdDespacho, or 0 if none; the orderby does not change
        /// the count.
        /// </summary>
        public static int CountByDespacho(int IdDespacho)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var retorno = (from e in context.Docs_Anexados
                               where e.IdDespacho == IdDespacho
                               orderby e.IdDoc
                               select e.IdDoc).Count();

                return retorno;
            }
        }

        public static void Salvar(Docs_Anexados objDocAnexados)
        {
            new ClasseBaseDao<Docs_Anexados>().Inserir(objDocAnexados);
        }

        public static void Excluir(Docs_Anexados objDocAnexados)
        {
            new ClasseBaseDao<Docs_Anexados>().Excluir(objDocAnexados);
        }

        /// <summary>
        /// Every row with this IdProtocolo is loaded into a list first. Each one is then deleted
        /// through the ClasseBaseDao overload that takes the open context, so the loaded entities
        /// and the deletes share one context. With no matching rows nothing is deleted.
        /// </summary>
        public static void ExcluirAllByProtocolo(int idProtocolo)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var hdocanexados = (from e in context.Docs_Anexados
                                   where e.IdProtocolo == idProtocolo
                                   select e).ToList();

                if (hdocanexados.Count > 0)
                {
                    foreach (var tmp in hdocanexados)
                    {
                        new ClasseBaseDao<Docs_Anexados>().Excluir(tmp, context);
                    }
                }
            }
        }

        public static void DeleteDocs_AnexadosByIdProtocolo(int id)
        {
            ExcluirAllByProtocolo(id);
        }
   }
}
