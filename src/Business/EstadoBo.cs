/*
 * Lists, saves and deletes ESTADO rows, where deletion first finds the row by SIGLA in a fresh
 * context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class EstadoBo
    {
        public static void Alterar(ESTADO objESTADO)
        {
            ClasseBaseDao<ESTADO> objClasseBaseDao = new ClasseBaseDao<ESTADO>();
            objClasseBaseDao.Atualizar(objESTADO);
        }

        /// <summary>
        /// Sorted by SIGLA; GetAllByAlfa returns the same rows sorted by DESCRICAO.
        /// </summary>
        public static List<ESTADO> GetAll()
        {
            using (gestaopubEntities Ctx = new gestaopubEntities())
            {
                var consulta = from e in Ctx.ESTADO
                               orderby e.SIGLA
                               select e;
                return consulta.ToList();
            }
        }

        public static List<ESTADO> GetAllByAlfa()
        {
            using (gestaopubEntities Ctx = new gestaopubEntities())
            {
                var consulta = from e in Ctx.ESTADO
                               orderby e.DESCRICAO
                               select e;
                return consulta.ToList();
            }
        }

        public static void Salvar(ESTADO objESTADO)
        {
            ClasseBaseDao<ESTADO> objClasseBaseDao = new ClasseBaseDao<ESTADO>();
            objClasseBaseDao.Inserir(objESTADO);
        }

        /// <summary>
        /// Loads the row whose SIGLA equals the caller's SIGLA and deletes that copy. An unknown
        /// SIGLA does nothing and raises no exception, unlike EstCotacaoBo.Excluir, and objLocal
        /// goes to ClasseBaseDao without the context that loaded it.
        /// </summary>
        public static void Excluir(ESTADO objESTADO)
        {
            using (gestaopubEntities contexto = new gestaopubEntities())
            {
                var objLocal = (from e in contexto.ESTADO
                                where e.SIGLA.Equals(objESTADO.SIGLA)
                                select e).FirstOrDefault();

                if (objLocal != null)
                {
                    ClasseBaseDao<ESTADO> objClasseBaseDao = new ClasseBaseDao<ESTADO>();
                    objClasseBaseDao.Excluir(objLocal);
                }
            }
        }

    }
}
