/*
 * Looks up, lists, saves and deletes Items rows, leaving the company filter of GetAllByEmpresa to
 * ClasseBaseDao.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class ItemsBo
    {

        /// <summary>
        /// The IdProduto argument is matched against CodItem; null is returned when no item has
        /// that code.
        /// </summary>
        public static Items getItems(int IdProduto)
        {
            using (gestaopubEntities contexto = new gestaopubEntities())
            {
                var consulta = (from c in contexto.Items
                                where c.CodItem == IdProduto
                                select c).FirstOrDefault();
                return consulta;
            }
        }

        public static void Alterar(Items objItems)
        {
            ClasseBaseDao<Items> objClasseBaseDao = new ClasseBaseDao<Items>();
            objClasseBaseDao.Atualizar(objItems);
        }

        /// <summary>
        /// Delegates the company filter entirely to ClasseBaseDao.GetAllByEmpresa.
        /// </summary>
        public static List<Items> GetAllByEmpresa(int wIdEmpresa)
        {
            ClasseBaseDao<Items> objClasseBaseDao = new ClasseBaseDao<Items>();
            return objClasseBaseDao.GetAllByEmpresa(wIdEmpresa);
        }

        /// <summary>
        /// Takes no company and has no where clause, so it returns every Items row sorted by
        /// Descricao.
        /// </summary>
        public static List<Items> GetAllByEmpresaAlfa()
        {
            using (gestaopubEntities contexto = new gestaopubEntities())
            {
                var consulta = from e in contexto.Items
                               orderby e.Descricao
                               select e;
                return consulta.ToList();
            }
        }

        public static void Salvar(Items objItems)
        {
            ClasseBaseDao<Items> objClasseBaseDao = new ClasseBaseDao<Items>();
            objClasseBaseDao.Inserir(objItems);
        }

        public static void Excluir(Items objItems)
        {
            ClasseBaseDao<Items> objClasseBaseDao = new ClasseBaseDao<Items>();
            objClasseBaseDao.Excluir(objItems);
        }

    }
}
