/*
 * Reads and writes ComInterna2 rows, each tied to a parent through IdComInterna. Lookups open and
 * dispose a gestaopubEntities context per call, while updates, inserts and deletes go through a
 * new ClasseBaseDao<ComInterna2>. Inserting always resets Lido first. The bulk delete loads every
 * row of one IdComInterna and removes them one at a time.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class ComInterna2Bo
    {
        public static ComInterna2 getComInterna2(int IdComInterna2)
        {
            ComInterna2 objComInterna2;
            using (gestaopubEntities ctx = new gestaopubEntities())
            {
                // Returns the row with this IdComInterna2, or null when there is none; unlike
                // CargoBo.getbyId, the entity is not detached before the context is disposed.
                objComInterna2 = ctx.ComInterna2.Where(e => e.IdComInterna2 == IdComInterna2).FirstOrDefault();

            }
            return objComInterna2;
        }

        public static ComInterna2 getByDirigente(int IdComInterna, int CodDirigente)
        {
            ComInterna2 objComInterna2;
            using (gestaopubEntities ctx = new gestaopubEntities())
            {
                // CodDirigente is compared with IDPREFCARGO, and both keys must match. If several
                // rows match, the first one the database returns wins; if none match, the result
                // is null.
                objComInterna2 = ctx.ComInterna2.Where(e => e.IdComInterna == IdComInterna && e.IDPREFCARGO == CodDirigente).FirstOrDefault();

            }
            return objComInterna2;
        }

        public static void Alterar(ComInterna2 objComInterna2)
        {
            ClasseBaseDao<ComInterna2> cmDao = new ClasseBaseDao<ComInterna2>();
            cmDao.Atualizar(objComInterna2);
        }

        public static List<ComInterna2> GetAll()
        {
            ClasseBaseDao<ComInterna2> cmDao = new ClasseBaseDao<ComInterna2>();
            return cmDao.GetAll();
        }

        public static List<ComInterna2> GetAllByComInterna(int IdComInterna)
        {
            using (gestaopubEntities ctx = new gestaopubEntities())
            {

                var query = from e in ctx.ComInterna2 where e.IdComInterna == IdComInterna select e;

                return query.ToList();
            }
        }

        public static void Salvar(ComInterna2 objComInterna2)
        {
            // Whatever Lido the caller set is overwritten, so every row inserted here is stored
            // with Lido equal to "N".
            objComInterna2.Lido = "N";
            ClasseBaseDao<ComInterna2> cmDao = new ClasseBaseDao<ComInterna2>();
            cmDao.Inserir(objComInterna2);

        }

        public static void Excluir(ComInterna2 objComInterna2)
        {
            ClasseBaseDao<ComInterna2> cmDao = new ClasseBaseDao<ComInterna2>();
            cmDao.Excluir(objComInterna2);

        }

        public static void ExcluirAllByComInterna(int idComInterna)
        {
            using (gestaopubEntities ctx = new gestaopubEntities())
            {
                // All rows of the parent are materialised first. Each one is then deleted through
                // its own DAO call, so three rows mean three separate Excluir calls, and none are
                // made when the list is empty.
                List<ComInterna2> listDestinatarios = ctx.ComInterna2.Where(e => e.IdComInterna == idComInterna).ToList();
                if (listDestinatarios.Count > 0)
                {
                    foreach (ComInterna2 item in listDestinatarios)
                    {
                        ClasseBaseDao<ComInterna2> cmDao = new ClasseBaseDao<ComInterna2>();
                        cmDao.Excluir(item);

                    }
                }
            }
        }
    }
}
