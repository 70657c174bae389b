/*
 * Manages PREFPROGRAMAANEXO attachment rows that belong to a program through IDPREFPROGRAMA and
 * may name a file path in ARQUIVO. It counts a program's attachments as its page total, and
 * deletes either one attachment together with its file or all rows of a program;
 * DeletePREFPROGRAMAANEXOByIDPREFPROGRAMA forwards to the bulk delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class PrefProgramaAnexoBo
    {

        public static PREFPROGRAMAANEXO getById(int IdAnexo)
        {
            using (var c = new gestaopubEntities())
            {
                PREFPROGRAMAANEXO doc = c.PREFPROGRAMAANEXO.Where(e => e.IDANEXO == IdAnexo).FirstOrDefault();
                return doc;
            }
        }

        public static void Alterar(PREFPROGRAMAANEXO objDocAnexados)
        {
            var db = new ClasseBaseDao<PREFPROGRAMAANEXO>();
            db.Atualizar(objDocAnexados);
        }

        public static int recuperaTotalDePaginas(int IDPREFPROGRAMA)
        {
            using (var c = new gestaopubEntities())
            {
                // The count is the number of attachment rows for the program, e.g. three
                // attachments give 3; the Select does not change it, and a program with none gives
                // 0.
                var totalPaginas = c.PREFPROGRAMAANEXO.Where(e => e.IDPREFPROGRAMA == IDPREFPROGRAMA).Select(e => e.IDPREFPROGRAMA).Count();
                return totalPaginas;
            }
        }

        public static List<PREFPROGRAMAANEXO> GetAll()
        {
            return new ClasseBaseDao<PREFPROGRAMAANEXO>().GetAll();
        }
        public static List<PREFPROGRAMAANEXO> GetAllByProtocolo(int IDPREFPROGRAMA)
        {
            using (var c = new gestaopubEntities())
            {
                // Ordering by the same key used in the filter leaves the order among the returned
                // rows to the database.
                var lista = c.PREFPROGRAMAANEXO.Where(e => e.IDPREFPROGRAMA == IDPREFPROGRAMA).OrderBy(e => e.IDPREFPROGRAMA);
                return lista.ToList();
            }
        }
        public static void Salvar(PREFPROGRAMAANEXO objDocAnexados)
        {
            var db = new ClasseBaseDao<PREFPROGRAMAANEXO>();
            db.Inserir(objDocAnexados);
        }

        public static void Excluir(PREFPROGRAMAANEXO objDocAnexados)
        {
            // The file at ARQUIVO is removed first; if File.Delete throws, the row is kept, and a
            // null path skips the file step.
            if (objDocAnexados.ARQUIVO != null)
                System.IO.File.Delete(objDocAnexados.ARQUIVO);
            var db = new ClasseBaseDao<PREFPROGRAMAANEXO>();
            db.Excluir(objDocAnexados);
        }
        public static void ExcluirAllByProtocolo(int IDPREFPROGRAMA)
        {
            using (var c = new gestaopubEntities())
            {
                var lista = c.PREFPROGRAMAANEXO.Where(e => e.IDPREFPROGRAMA == IDPREFPROGRAMA).ToList();

                if (lista.Count > 0)
                {
                    foreach (PREFPROGRAMAANEXO i in lista)
                    {
                        var db = new ClasseBaseDao<PREFPROGRAMAANEXO>();
                        // Rows are deleted through the DAO only, so files named in ARQUIVO stay on
                        // disk.
                        db.Excluir(i, c);
                    }
                }
            }
        }

        public static void DeletePREFPROGRAMAANEXOByIDPREFPROGRAMA(int id)
        {
            ExcluirAllByProtocolo(id);
        }
    }

}
