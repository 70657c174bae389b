/*
 * Reads and writes DOCVARDOC rows, each tying a document (IDDOCUMENTO) to a variable (IDVAR).
 * Lookups and lists open a short-lived gestaopubEntities context per call, while Alterar, Salvar
 * and Excluir hand the entity to ClasseBaseDao. ExcluirAllByDoc loads one document's rows and
 * deletes them through the context that loaded them.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class DocVarDocBo
    {

        public static DOCVARDOC getDocVar(int IDDOCVARDOC)
        {
            using (var c = new gestaopubEntities())
            {
                DOCVARDOC campo = c.DOCVARDOC.Where(e => e.IDDOCVARDOC == IDDOCVARDOC).FirstOrDefault();

                return campo;

            }
        }
        public static DOCVARDOC getDocVarDoc(int IDDOCUMENTO, int IDVAR)
        {
            using (var c = new gestaopubEntities())
            {
                // Returns null when the document has no row for that variable; otherwise the row
                // is detached from change tracking, and the null check is needed because Entry
                // rejects a null entity.
                DOCVARDOC campo = c.DOCVARDOC.Where(e => e.IDDOCUMENTO == IDDOCUMENTO && e.IDVAR == IDVAR).FirstOrDefault();

                if (campo != null) { 
                    c.Entry(campo).State = System.Data.Entity.EntityState.Detached;
                }

                return campo;

            }
        }
        public static void Alterar(DOCVARDOC objDOCVARDOC)
        {
            var db = new ClasseBaseDao<DOCVARDOC>();
            db.Atualizar(objDOCVARDOC);
        }

        public static List<DOCVARDOC> GetAllByDoc(int IdDocto)
        {
            using (var c = new gestaopubEntities())
            {
                // ToList runs the query while the context is still open; rows come sorted by
                // IDVAR.
                var lista = c.DOCVARDOC.Where(e => e.IDDOCUMENTO == IdDocto).OrderBy(e => e.IDVAR);
                return lista.ToList();
            }
        }

        public static void Salvar(DOCVARDOC objDOCVARDOC)
        {
            var db = new ClasseBaseDao<DOCVARDOC>();
            db.Inserir(objDOCVARDOC);
        }

        public static void Excluir(DOCVARDOC objDOCVARDOC)
        {
            var db = new ClasseBaseDao<DOCVARDOC>();
            db.Excluir(objDOCVARDOC);
        }

        public static void ExcluirAllByDoc(int IdDoc)
        {
            using (var c = new gestaopubEntities())
            {
                // Loading the whole list first means the loop below works on materialized rows; a
                // document with no rows deletes nothing.
                var lista = c.DOCVARDOC.Where(e => e.IDDOCUMENTO == IdDoc).ToList();

                if (lista.Count > 0)
                {
                    foreach (DOCVARDOC i in lista)
                    {
                        var db = new ClasseBaseDao<DOCVARDOC>();
                        // Passing c hands the DAO the same context that loaded i.
                        db.Excluir(i, c);
                    }
                }
            }
        }


    }



}
