/*
 * Manages PREFLICITAANEXO rows and, on deletion, the files their ARQUIVO values name. Queries and
 * counts open and dispose their own gestaopubEntities context. Inserts, updates and row deletes go
 * through a new ClasseBaseDao<PREFLICITAANEXO>. Both delete paths remove the file from disk before
 * removing the row, so a failing row delete can leave a row whose file is already gone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityLayer;
using System.IO;

namespace Business
{
    public class PrefLicitaAnexoBo
    {
        public static PREFLICITAANEXO getById(int IdAnexo)
        {
            PREFLICITAANEXO objAnexo;
            using (gestaopubEntities ctx = new gestaopubEntities())
            {
                // Returns the attachment with this IDLICITAANEXO, or null when there is none.
                objAnexo = ctx.PREFLICITAANEXO.Where(e => e.IDLICITAANEXO == IdAnexo).FirstOrDefault();

            }
            return objAnexo;
        }

        public static void Alterar(PREFLICITAANEXO objDocAnexados)
        {
            ClasseBaseDao<PREFLICITAANEXO> cmDao = new ClasseBaseDao<PREFLICITAANEXO>();
            cmDao.Atualizar(objDocAnexados);
        }

        public static int recuperaTotalDePaginas(int IDPREFLICITA)
        {
            using (gestaopubEntities ctx = new gestaopubEntities())
            {
                // Counts the attachment rows that belong to one IDPREFLICITA, for example 3 rows
                // give 3. The Count runs in the database and no rows are loaded.
                var total = (from e in ctx.PREFLICITAANEXO where e.IDPREFLICITA == IDPREFLICITA select e.IDPREFLICITA).Count();

                return total;
            }
        }

        public static List<PREFLICITAANEXO> GetAll()
        {
            ClasseBaseDao<PREFLICITAANEXO> cmDao = new ClasseBaseDao<PREFLICITAANEXO>();
            return cmDao.GetAll();
        }

        public static List<PREFLICITAANEXO> GetAllByLicita(int IDPREFLICITA)
        {
            using (gestaopubEntities ctx = new gestaopubEntities())
            {

                var query = from e in ctx.PREFLICITAANEXO where e.IDPREFLICITA == IDPREFLICITA orderby e.IDPREFLICITA select e;

                return query.ToList();
            }
        }

        public static void Salvar(PREFLICITAANEXO objDocAnexados)
        {
            ClasseBaseDao<PREFLICITAANEXO> cmDao = new ClasseBaseDao<PREFLICITAANEXO>();
            cmDao.Inserir(objDocAnexados);
        }

        public static void Excluir(PREFLICITAANEXO objDocAnexados)
        {
            // ARQUIVO is passed to File.Delete as stored, with no base folder. A relative value
            // therefore resolves against the process's current directory, unlike
            // ExcluirAllByLicita, which combines it with caminho.
            if (objDocAnexados.ARQUIVO != null)
                File.Delete(objDocAnexados.ARQUIVO);

            ClasseBaseDao<PREFLICITAANEXO> cmDao = new ClasseBaseDao<PREFLICITAANEXO>();
            cmDao.Excluir(objDocAnexados);
        }

        public static void ExcluirAllByLicita(int IDPREFLICITA, string caminho)
        {
            using (gestaopubEntities ctx = new gestaopubEntities())
            {
                // All attachments of the IDPREFLICITA are loaded first; each then has its file and
                // its row removed in turn.
                List<PREFLICITAANEXO> listAnexos = ctx.PREFLICITAANEXO.Where(e => e.IDPREFLICITA == IDPREFLICITA).ToList();
                if (listAnexos.Count > 0)
                {
                    foreach (PREFLICITAANEXO item in listAnexos)
                    {
                        // When ARQUIVO is an absolute path, Path.Combine returns it unchanged and
                        // caminho is ignored; a null ARQUIVO has no file, only the row.
                        string arquivo = item.ARQUIVO == null ? null : Path.Combine(caminho, item.ARQUIVO);
                        // File.Exists returns false for a null path, so a null ARQUIVO skips
                        // straight to the row delete, and a missing file never reaches
                        // File.Delete.
                        if (File.Exists(arquivo))
                        {
                            File.Delete(arquivo);
                        }
                        ClasseBaseDao<PREFLICITAANEXO> cmDao = new ClasseBaseDao<PREFLICITAANEXO>();
                        // The loading context is handed to the two-argument overload, as in
                        // DocOrgaoSetorBo.ExcluirAllByDocOrgao.
                        cmDao.Excluir(item, ctx);
                    }
                }
            }
        }
    }
}
