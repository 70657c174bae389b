/*
 * Reads and writes CARGO rows. Single lookups and the per-PREFEITURA list each open and dispose
 * their own gestaopubEntities context. The PREFEITURA list reaches CARGO through the PREFCARGO
 * link table. Listing all rows, updating, inserting and deleting are handed to a new
 * ClasseBaseDao<CARGO> on each call.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;


namespace Business
{
    public class CargoBo
    {
        public static CARGO getbyId(int IdCargo)
        {
            CARGO ObjCargo;
            using (gestaopubEntities ctx = new gestaopubEntities())
            {
                // FirstOrDefault yields null when no CARGO has this CODCARGO, and that null is
                // returned to the caller as is.
                ObjCargo = ctx.CARGO.Where<CARGO>(e => e.CODCARGO == IdCargo).FirstOrDefault();
                // The null check is needed because Entry throws on a null entity. Detaching takes
                // the found row out of the context's change tracking before the context is
                // disposed.
                if (ObjCargo != null)
                    ctx.Entry<CARGO>(ObjCargo).State = System.Data.Entity.EntityState.Detached;
            }
            return ObjCargo;
        }

        public static List<CARGO> GetAll()
        {
            ClasseBaseDao<CARGO> cmDao = new ClasseBaseDao<CARGO>();
            return cmDao.GetAll();
        }

        public static List<CARGO> GetCargoByPrefeituraID(int CodPrefeitura)
        {
            using (gestaopubEntities ctx = new gestaopubEntities())
            {

                // A join and a CODPREFEITURA filter on PREFCARGO keep only the CARGO rows linked
                // to that PREFEITURA. No link rows gives an empty list.
                var query = from e in ctx.CARGO join c in ctx.PREFCARGO
                            on e.CODCARGO equals c.CODCARGO
                            where c.CODPREFEITURA == CodPrefeitura
                            orderby e.DESCRICAO
                            select e;

                // A position linked several times through PREFCARGO would repeat in the join;
                // Distinct keeps one copy of each, and drops the order, so it is sorted after it.
                return query.Distinct<CARGO>().OrderBy(e => e.DESCRICAO).ToList();
            }
        }

        public static void Alterar(CARGO objCARGO)
        {
            ClasseBaseDao<CARGO> cmDao = new ClasseBaseDao<CARGO>();
            cmDao.Atualizar(objCARGO);
        }

        public static void Salvar(CARGO objCARGO)
        {
            ClasseBaseDao<CARGO> cmDao = new ClasseBaseDao<CARGO>();
            cmDao.Inserir(objCARGO);
        }

        public static void Excluir(CARGO objCARGO)
        {
            ClasseBaseDao<CARGO> cmDao = new ClasseBaseDao<CARGO>();
            cmDao.Excluir(objCARGO);
        }
    }
}
