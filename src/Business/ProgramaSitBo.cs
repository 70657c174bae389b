/*
 * Reads, lists, inserts, updates and deletes PREFPROGRAMASIT rows in the same pattern as
 * OrgaoFederalBo: a detached single-row lookup in its own context, and a new
 * ClasseBaseDao<PREFPROGRAMASIT> for each other call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Business;
using EntityLayer;

namespace Business
{
    public class ProgramaSitBo
    {
        /// <summary>
        /// IdCargo is matched as a string against IDPROGRAMASIT. Returns null when nothing matches,
        /// and detaches a found row so the disposed context no longer tracks it.
        /// </summary>
        public static PREFPROGRAMASIT getbyId(string IdCargo)
        {
            PREFPROGRAMASIT objPREFPROGRAMASIT;

            using (var contexto = new gestaopubEntities())
            {
                objPREFPROGRAMASIT = contexto.PREFPROGRAMASIT.Where(e => e.IDPROGRAMASIT.Equals(IdCargo)).FirstOrDefault();
                if (objPREFPROGRAMASIT != null)
                    contexto.Entry(objPREFPROGRAMASIT).State = System.Data.Entity.EntityState.Detached;
            }

            return objPREFPROGRAMASIT;
        }

        public static List<PREFPROGRAMASIT> GetAll()
        {
            var _classeBaseDao = new ClasseBaseDao<PREFPROGRAMASIT>();
            return _classeBaseDao.GetAll();
        }

        public static void Alterar(PREFPROGRAMASIT objPREFPROGRAMASIT)
        {
            var _classeBaseDao = new ClasseBaseDao<PREFPROGRAMASIT>();
            _classeBaseDao.Atualizar(objPREFPROGRAMASIT);
        }

        public static void Salvar(PREFPROGRAMASIT objPREFPROGRAMASIT)
        {
            var _classeBaseDao = new ClasseBaseDao<PREFPROGRAMASIT>();
            _classeBaseDao.Inserir(objPREFPROGRAMASIT);

        }

        public static void Excluir(PREFPROGRAMASIT objPREFPROGRAMASIT)
        {
            var _classeBaseDao = new ClasseBaseDao<PREFPROGRAMASIT>();
            _classeBaseDao.Excluir(objPREFPROGRAMASIT);            
        }
    }
}
