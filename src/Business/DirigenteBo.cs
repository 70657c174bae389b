/*
 * Static business methods for DIRIGENTE records. getbyId reads one row through its own short-lived
 * gestaopubEntities context, while listing, update, insert and delete each hand off to a new
 * ClasseBaseDao<DIRIGENTE> created for that call. No state is kept between calls.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;
using System.Data.Entity;

namespace Business
{
    public class DirigenteBo
    {
        public static DIRIGENTE getbyId(int IdDirigente)
        {
            using (gestaopubEntities db = new gestaopubEntities())
            {
                // Returns null when no row has this CODDIRIGENTE. A found entity is detached, so
                // the context stops tracking it before the using block disposes the context.
                DIRIGENTE obj = db.DIRIGENTE.Where(e => e.CODDIRIGENTE == IdDirigente).FirstOrDefault();
                if (obj != null)
                    db.Entry(obj).State = EntityState.Detached;
                return obj;
            }
        }

        public static List<DIRIGENTE> GetAll()
        {
            ClasseBaseDao<DIRIGENTE> objDIRIGENTEDao = new ClasseBaseDao<DIRIGENTE>();
            List<DIRIGENTE> objDIRIGENTE = objDIRIGENTEDao.GetAll();

            return objDIRIGENTE;
        }

        public static void Alterar(DIRIGENTE objDIRIGENTE)
        {
            ClasseBaseDao<DIRIGENTE> objDIRIGENTEDao = new ClasseBaseDao<DIRIGENTE>();
            objDIRIGENTEDao.Atualizar(objDIRIGENTE);
        }

        public static void Salvar(DIRIGENTE objDIRIGENTE)
        {
            ClasseBaseDao<DIRIGENTE> objDIRIGENTEDao = new ClasseBaseDao<DIRIGENTE>();
            objDIRIGENTEDao.Inserir(objDIRIGENTE);
        }

        public static void Excluir(DIRIGENTE objDIRIGENTE)
        {
            ClasseBaseDao<DIRIGENTE> objDIRIGENTEDao = new ClasseBaseDao<DIRIGENTE>();
            objDIRIGENTEDao.Excluir(objDIRIGENTE);
        }
    }
}
