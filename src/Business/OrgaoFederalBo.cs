/*
 * Reads, lists, inserts, updates and deletes ORGAOFEDERAL rows through static methods that keep no
 * state between calls. The single-row lookup opens its own gestaopubEntities context, while the
 * other methods each build a fresh ClasseBaseDao<ORGAOFEDERAL> per call and hand the entity to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Business;
using EntityLayer;

namespace Business
{
    public class OrgaoFederalBo
    {
        /// <summary>
        /// Matches IdCargo against IDORGAOFED and returns null when no row matches; a found entity
        /// is detached before the context is disposed, so the caller gets an object that context no
        /// longer tracks.
        /// </summary>
        public static ORGAOFEDERAL getbyId(int IdCargo)
        {
            ORGAOFEDERAL objORGAOFEDERAL;

            using (var contexto = new gestaopubEntities())
            {
                objORGAOFEDERAL = contexto.ORGAOFEDERAL.Where(e => e.IDORGAOFED.Equals(IdCargo)).FirstOrDefault();
                if (objORGAOFEDERAL != null)
                    contexto.Entry(objORGAOFEDERAL).State = System.Data.Entity.EntityState.Detached;
            }

            return objORGAOFEDERAL;
        }

        public static List<ORGAOFEDERAL> GetAll()
        {
            var _classeBaseDao = new ClasseBaseDao<ORGAOFEDERAL>();
            return _classeBaseDao.GetAll();
        }

        public static void Alterar(ORGAOFEDERAL objORGAOFEDERAL)
        {
            var _classeBaseDao = new ClasseBaseDao<ORGAOFEDERAL>();
            _classeBaseDao.Atualizar(objORGAOFEDERAL);
        }

        public static void Salvar(ORGAOFEDERAL objORGAOFEDERAL)
        {
            var _classeBaseDao = new ClasseBaseDao<ORGAOFEDERAL>();
            _classeBaseDao.Inserir(objORGAOFEDERAL);

        }

        public static void Excluir(ORGAOFEDERAL objORGAOFEDERAL)
        {
            var _classeBaseDao = new ClasseBaseDao<ORGAOFEDERAL>();
            _classeBaseDao.Excluir(objORGAOFEDERAL);
        }
    }
}
