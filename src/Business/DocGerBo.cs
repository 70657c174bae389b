/*
 * Reads and writes DocGer records, which carry a protocol, a setor and a prefeitura. Lookups and
 * filtered lists query a short-lived gestaopubEntities context and materialize the results before
 * it is disposed. Insert, update, delete and the unfiltered list go through ClasseBaseDao<DocGer>.
 * Per-protocol deletion first loads that protocol's rows and then deletes them one at a time
 * through the DAO.
 */
using EntityLayer;
using System.Collections.Generic;
using System.Linq;

namespace Business
{
    public class DocGerBo
    {
        /// <summary>
        /// Matches on IdDoc and returns null when no row has that id.
        /// </summary>
        public static DocGer getDocGer(int IdDocGer)
        {
            using (var ctx = new gestaopubEntities())
            {
                var registro = (from e in ctx.DocGer
                                where e.IdDoc == IdDocGer
                                select e).FirstOrDefault();
                return registro;
            }

        }

        public static void Alterar(DocGer objDocGer)
        {
            ClasseBaseDao<DocGer> cl = new ClasseBaseDao<DocGer>();
            cl.Atualizar(objDocGer);
        }

        public static List<DocGer> GetAll()
        {
            ClasseBaseDao<DocGer> cl = new ClasseBaseDao<DocGer>();
            return cl.GetAll();
        }
        public static List<DocGer> GetAllByProtocolo(int IdProtocolo)
        {            
            using (var ctx = new gestaopubEntities())
            {                              
                var docs = from e in ctx.DocGer
                           where e.IdProtocolo == IdProtocolo
                           select e;
                // ToList runs the query here, because a deferred query enumerated after the using
                // block would hit a disposed context.
                return docs.ToList();
            }

        }

        
        public static List<DocGer> getAllbyUserLoged(int user)
        {
            using (var ctx = new gestaopubEntities())
            {
                // Filters on IDSETORPREF using the value passed as user, with the oldest
                // DtCadastro first.
                var docs = from e in ctx.DocGer
                           where e.IDSETORPREF == user
                           orderby e.DtCadastro
                           select e;
                return docs.ToList();
            }
        }


        public static List<DocGer> getAllbyPrefeitura(int CodPrefeitura)
        {
            using (var ctx = new gestaopubEntities())
            {
                // Uses the same ordering as getAllbyUserLoged but filters on CodPrefeitura.
                var docs = from e in ctx.DocGer
                           where e.CodPrefeitura == CodPrefeitura
                           orderby e.DtCadastro
                           select e;
                return docs.ToList();
            }
        }

        public static void Salvar(DocGer objDocGer)
        {
            ClasseBaseDao<DocGer> cl = new ClasseBaseDao<DocGer>();
            cl.Inserir(objDocGer);
        }

       public static void Excluir(DocGer objDocGer)
        {
            ClasseBaseDao<DocGer> cl = new ClasseBaseDao<DocGer>();
            cl.Excluir(objDocGer);
        }

        public static void ExcluirAllByProtocolo(int idProtocolo)
        {

            using (var ctx = new gestaopubEntities())
            {
                // Rows are read with this context, but each delete is issued through a fresh
                // ClasseBaseDao. Zero matches deletes nothing.
                List<DocGer> resul = (from e in ctx.DocGer
                                   where e.IdProtocolo == idProtocolo
                                   select e).ToList();
                if (resul.Count > 0)
                {
                    foreach (DocGer docger in resul)
                    {
                        ClasseBaseDao<DocGer> cl = new ClasseBaseDao<DocGer>();
                        cl.Excluir(docger);
                    }

                }
            }

        }

        public static DocGer getLastDocGerByIdProtoc(int id)
        {
            using (var ctx = new gestaopubEntities())
            {
                // The newest DtCadastro wins, and the result is null when the protocol has no
                // documents. Rows with equal DtCadastro give no fixed winner.
                var doc = ctx.DocGer
                    .Where(e => e.IdProtocolo == id)
                    .OrderByDescending(e => e.DtCadastro)
                    .FirstOrDefault();
                return doc;

            }
        }

        public static void DeleteDocGerByIdProtocolo(int id)
        {
            // Behaves the same as ExcluirAllByProtocolo.
            ExcluirAllByProtocolo(id);
        }


    }
}
