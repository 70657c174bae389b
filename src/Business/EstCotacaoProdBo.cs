/*
 * Reads and writes a cotação's product rows (EstCotacaoProd) in the same way as the supplier rows:
 * queries open and dispose their own context, and writes go through ClasseBaseDao. EstCotacaoBo
 * inserts these rows with Salvar after setting IdCotacao and Ordem. It replaces them via
 * ExcluirAllByCotacao and deletes them one by one via GetAllByCotacao and Excluir.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class EstCotacaoProdBo
    {
        /// <summary>
        /// Returns null when no product row has this IdCotacaoProd.
        /// </summary>
        public static EstCotacaoProd getEstCotacaoProd(int IdEstCotacaoProd)
        {
            using (gestaopubEntities contexto = new gestaopubEntities())
            {
                var consulta = (from c in contexto.EstCotacaoProd
                                where c.IdCotacaoProd == IdEstCotacaoProd
                                select c).FirstOrDefault();
                return consulta;
            }
        }

        public static void Alterar(EstCotacaoProd objEstCotacaoProd)
        {
            ClasseBaseDao<EstCotacaoProd> objClasseBaseDao = new ClasseBaseDao<EstCotacaoProd>();
            objClasseBaseDao.Atualizar(objEstCotacaoProd);
        }

        public static List<EstCotacaoProd> GetAll()
        {
            ClasseBaseDao<EstCotacaoProd> objClasseBaseDao = new ClasseBaseDao<EstCotacaoProd>();
            return objClasseBaseDao.GetAll();
        }

        /// <summary>
        /// Rows come back in whatever order the database returns them; nothing here sorts by Ordem.
        /// </summary>
        public static List<EstCotacaoProd> GetAllByCotacao(int IdCotacao)
        {
            using (gestaopubEntities contexto = new gestaopubEntities())
            {
                var consulta = (from c in contexto.EstCotacaoProd
                                where c.IdCotacao == IdCotacao
                                select c);
                return consulta.ToList();
            }
        }

        public static void Salvar(EstCotacaoProd objEstCotacaoProd)
        {
            ClasseBaseDao<EstCotacaoProd> objClasseBaseDao = new ClasseBaseDao<EstCotacaoProd>();
            objClasseBaseDao.Inserir(objEstCotacaoProd);
        }

        public static void Excluir(EstCotacaoProd objEstCotacaoProd)
        {
            ClasseBaseDao<EstCotacaoProd> objClasseBaseDao = new ClasseBaseDao<EstCotacaoProd>();
            objClasseBaseDao.Excluir(objEstCotacaoProd);
        }

        /// <summary>
        /// Loads all product rows of the cotação into a list, then deletes each through that same
        /// context; an id with no rows deletes nothing.
        /// </summary>
        public static void ExcluirAllByCotacao(int codCotacao)
        {
            using (gestaopubEntities contexto = new gestaopubEntities())
            {
                var consulta = (from c in contexto.EstCotacaoProd
                                where c.IdCotacao == codCotacao
                                select c).ToList();

                if (consulta.Count > 0)
                {
                    foreach (var item in consulta)
                    {
                        ClasseBaseDao<EstCotacaoProd> objClasseBaseDao = new ClasseBaseDao<EstCotacaoProd>();
                        objClasseBaseDao.Excluir(item, contexto);
                    }
                }
            }
        }

    }
}
