/*
 * Reads and writes DOCORGAO rows, each keyed by IDDOCORGAO and pairing an IDDOCUMENTO with an
 * IDPREFEITURA. Queries and counts open and dispose their own gestaopubEntities context. Updates,
 * inserts and deletes are delegated to a new ClasseBaseDao<DOCORGAO>. The bulk delete loads all
 * rows of one document and removes them one by one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EntityLayer;
using System.Linq;

namespace Business
{
    public class DocOrgaoBo
    {
        public static DOCORGAO getDocVar(int IDDOCORGAO)
        {
            DOCORGAO objDoc;
            using (gestaopubEntities ctx = new gestaopubEntities())
            {
                objDoc = ctx.DOCORGAO.Where(e => e.IDDOCORGAO == IDDOCORGAO).FirstOrDefault();

            }
            return objDoc;
        }

        public static DOCORGAO getDocVarDoc(int IDDOCUMENTO, int IDPREFEITURA)
        {
            DOCORGAO objDoc;
            using (gestaopubEntities ctx = new gestaopubEntities())
            {
                // Matches on both IDDOCUMENTO and IDPREFEITURA and returns the first match, or
                // null when none exists.
                objDoc = ctx.DOCORGAO.Where(e => e.IDDOCUMENTO == IDDOCUMENTO && e.IDPREFEITURA == IDPREFEITURA).FirstOrDefault();

                // Entry throws on null, hence the check. Only this lookup detaches its result;
                // getDocVar returns its entity still marked as tracked by the disposed context.
                if(objDoc != null)
                    ctx.Entry<DOCORGAO>(objDoc).State = System.Data.Entity.EntityState.Detached;
            }
            return objDoc;
        }

        public static void Alterar(DOCORGAO objDOCORGAO)
        {
            ClasseBaseDao<DOCORGAO> cmDao = new ClasseBaseDao<DOCORGAO>();
            cmDao.Atualizar(objDOCORGAO);
        }

        public static List<DOCORGAO> GetAllByDoc(int IdDocto)
        {
            using (gestaopubEntities ctx = new gestaopubEntities())
            {

                // Rows come back sorted by IDPREFEITURA. A document with no rows yields an empty
                // list, not null.
                var query = from e in ctx.DOCORGAO where e.IDDOCUMENTO == IdDocto orderby e.IDPREFEITURA select e;

                return query.ToList();
            }
        }

        public static int GetCountByDoc(int IdDocto)
        {
            using (gestaopubEntities ctx = new gestaopubEntities())
            {

                // The Count runs in the database, so no rows are loaded; a document with no rows
                // gives 0.
                var total = (from e in ctx.DOCORGAO where e.IDDOCUMENTO == IdDocto select e).Count();

                return total;
            }
        }

        public static int GetCountByOrgao(int IdDocto, int CodPrefeitura)
        {
            using (gestaopubEntities ctx = new gestaopubEntities())
            {

                // Counts rows for one document and one IDPREFEITURA together. A result above 0
                // means that pair already has a row.
                var total = (from e in ctx.DOCORGAO where e.IDDOCUMENTO == IdDocto && e.IDPREFEITURA == CodPrefeitura select e).Count();

                return total;
            }
        }

        public static void Salvar(DOCORGAO objDOCORGAO)
        {
            ClasseBaseDao<DOCORGAO> cmDao = new ClasseBaseDao<DOCORGAO>();
            cmDao.Inserir(objDOCORGAO);
        }

        public static void Excluir(DOCORGAO objDOCORGAO)
        {
            ClasseBaseDao<DOCORGAO> cmDao = new ClasseBaseDao<DOCORGAO>();
            cmDao.Excluir(objDOCORGAO);
        }

        public static void ExcluirAllByDoc(int IdDoc)
        {
            using (gestaopubEntities ctx = new gestaopubEntities())
            {
                // Rows are loaded first and then passed one at a time to the single-argument
                // Excluir. This context only reads the rows and is not handed to the DAO.
                List<DOCORGAO> listOrgaos = ctx.DOCORGAO.Where(e => e.IDDOCUMENTO == IdDoc).ToList();
                if (listOrgaos.Count > 0)
                {
                    foreach (DOCORGAO item in listOrgaos)
                    {
                        ClasseBaseDao<DOCORGAO> cmDao = new ClasseBaseDao<DOCORGAO>();
                        cmDao.Excluir(item);

                    }
                }
            }
        }
    }
}
