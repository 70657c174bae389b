/*
 * Reads and writes DOCORGAOSETOR rows. Each row carries an IDDOCUMENTO, an IDDOCORGAO and an
 * IDPREFSETOR, so it can be queried, counted or deleted by document, by DOCORGAO or by
 * IDPREFSETOR. Every query opens and disposes its own gestaopubEntities context. Single-row
 * changes use a new ClasseBaseDao<DOCORGAOSETOR>. The two bulk deletes differ in whether they hand
 * their own context to the DAO.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EntityLayer;
using System.Linq;

namespace Business
{
    public class DocOrgaoSetorBo
    {
        public static DOCORGAOSETOR getDocById(int IDDOCORGAOSETOR)
        {
            DOCORGAOSETOR objDoc;
            using (gestaopubEntities ctx = new gestaopubEntities())
            {
                // Returns the row with this IDDOCORGAOSETOR, or null when there is none.
                objDoc = ctx.DOCORGAOSETOR.Where(e => e.IDDOCORGAOSETOR == IDDOCORGAOSETOR).FirstOrDefault();

            }
            return objDoc;
        }

        public static void Alterar(DOCORGAOSETOR objDOCORGAOSETOR)
        {
            ClasseBaseDao<DOCORGAOSETOR> cmDao = new ClasseBaseDao<DOCORGAOSETOR>();
            cmDao.Atualizar(objDOCORGAOSETOR);
        }

        public static List<DOCORGAOSETOR> GetAllByDoc(int IdDoc)
        {
            using (gestaopubEntities ctx = new gestaopubEntities())
            {

                // Both list queries sort by IDPREFSETOR. Rows sharing an IDPREFSETOR have no
                // defined order between them.
                var query = from e in ctx.DOCORGAOSETOR where e.IDDOCUMENTO == IdDoc orderby e.IDPREFSETOR select e;

                return query.ToList();
            }
        }

        public static List<DOCORGAOSETOR> GetAllByDocOrgao(int IdDocOrgao)
        {
            using (gestaopubEntities ctx = new gestaopubEntities())
            {

                // Filters on IDDOCORGAO instead of IDDOCUMENTO, so it returns only the rows under
                // one DOCORGAO row.
                var query = from e in ctx.DOCORGAOSETOR where e.IDDOCORGAO == IdDocOrgao orderby e.IDPREFSETOR select e;

                return query.ToList();
            }
        }

        public static int GetCountByDoc(int IdDoc)
        {
            using (gestaopubEntities ctx = new gestaopubEntities())
            {

               // Counts every row for the document, across all IDPREFSETOR values.
               var total = (from e in ctx.DOCORGAOSETOR where e.IDDOCUMENTO == IdDoc select e).Count();

                return total;
            }
        }

        public static int GetCountBySetor(int IdDoc, int IdSetor)
        {
            using (gestaopubEntities ctx = new gestaopubEntities())
            {

                // Narrows the document count to one IDPREFSETOR. A result above 0 means that pair
                // already has a row.
                var total = (from e in ctx.DOCORGAOSETOR where e.IDPREFSETOR == IdSetor && e.IDDOCUMENTO == IdDoc select e).Count();

                return total;
            }
        }

        public static List<DOCORGAOSETOR> GetAllBySetor(int IdSetor)
        {
            using (gestaopubEntities ctx = new gestaopubEntities())
            {

                // Sorted by the row key IDDOCORGAOSETOR, which gives a stable order across calls.
                var query = from e in ctx.DOCORGAOSETOR where e.IDPREFSETOR ==IdSetor orderby e.IDDOCORGAOSETOR select e;

                return query.ToList();
            }
        }

        public static void Salvar(DOCORGAOSETOR objDOCORGAOSETOR)
        {
            ClasseBaseDao<DOCORGAOSETOR> cmDao = new ClasseBaseDao<DOCORGAOSETOR>();
            cmDao.Inserir(objDOCORGAOSETOR);
        }

        public static void Excluir(DOCORGAOSETOR objDOCORGAOSETOR)
        {
            ClasseBaseDao<DOCORGAOSETOR> cmDao = new ClasseBaseDao<DOCORGAOSETOR>();
            cmDao.Excluir(objDOCORGAOSETOR);
        }

        public static void ExcluirAllByDoc(int IdDoc)
        {
            using (gestaopubEntities ctx = new gestaopubEntities())
            {
                // Loads every row of the document and deletes each one through the single-argument
                // Excluir. The loading context is not passed to the DAO.
                List<DOCORGAOSETOR> listSetores = ctx.DOCORGAOSETOR.Where(e => e.IDDOCUMENTO == IdDoc).ToList();
                if (listSetores.Count > 0)
                {
                    foreach (DOCORGAOSETOR item in listSetores)
                    {
                        ClasseBaseDao<DOCORGAOSETOR> cmDao = new ClasseBaseDao<DOCORGAOSETOR>();
                        cmDao.Excluir(item);
                    }
                }
            }
        }

        public static void ExcluirAllByDocOrgao(int IdDocOrgao)
        {
            using (gestaopubEntities ctx = new gestaopubEntities())
            {
                // Same pattern as ExcluirAllByDoc, but keyed on IDDOCORGAO.
                List<DOCORGAOSETOR> listSetores = ctx.DOCORGAOSETOR.Where(e => e.IDDOCORGAO == IdDocOrgao).ToList();
                if (listSetores.Count > 0)
                {
                    foreach (DOCORGAOSETOR item in listSetores)
                    {
                        ClasseBaseDao<DOCORGAOSETOR> cmDao = new ClasseBaseDao<DOCORGAOSETOR>();
                        // Here the two-argument overload receives ctx, the context that loaded
                        // these rows, instead of letting the DAO work on its own.
                        cmDao.Excluir(item,ctx);
                    }
                }
            }
        }
    }
}
