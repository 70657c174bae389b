/*
 * Reads and writes stock Items. Single-item lookup and writes act on the Items entity, through a
 * context or ClasseBaseDao<Items>. The list methods instead read the ViewItems view, ordered by
 * Descricao.
 */
using EntityLayer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Business
{
    public class EstItemsBo
    {
        /// <summary>
        /// Returns null when no item has that CodItem.
        /// </summary>
        public static Items getItems(int CodItem)
        {
            using (var ctx = new gestaopubEntities())
            {
                var registro = (from e in ctx.Items
                                where e.CodItem == CodItem
                                select e).FirstOrDefault();
                return registro;
            }

        }

        public static void Alterar(Items objItems)
        {
            ClasseBaseDao<Items> cl = new ClasseBaseDao<Items>();
            cl.Atualizar(objItems);
        }
        public static List<ViewItems> GetAllAlfa()
        {
            using (var ctx = new gestaopubEntities())
            {
                var item = from e in ctx.ViewItems
                                orderby e.Descricao
                                select e;
                // Materialized before the context is disposed.
                return item.ToList();
            }
        }
        public static List<ViewItems> GetAllByGrupo(int wIdGrupo)
        {
            using (var ctx = new gestaopubEntities())
            {
                var itens = from e in ctx.ViewItems
                            where e.IdGrupo == wIdGrupo
                            orderby e.Descricao
                            select e;
                return itens.ToList();
            }
        }

        /// <summary>
        /// Both filters are optional: a null descricao makes the text test pass, and IdGrupo 0
        /// makes the group test pass. Example: ("PAPEL", 0) returns items from any group whose
        /// Descricao contains PAPEL. (null, 3) returns every item of group 3.
        /// </summary>
        public static List<ViewItems> GetAllByParcial(string descricao, int IdGrupo)
        {
            using (var ctx = new gestaopubEntities())
            {
                var itens = from e in ctx.ViewItems
                            where (e.Descricao.Contains(descricao) || descricao == null)
                            && (IdGrupo == 0 || e.IdGrupo == IdGrupo)
                            orderby e.Descricao
                            select e;
                return itens.ToList();
            }
        }




        /// <summary>
        /// Inserts through the DAO; no checks are made here.
        /// </summary>
        public static void Salvar(Items objItems)
        {
            ClasseBaseDao<Items> cl = new ClasseBaseDao<Items>();
            cl.Inserir(objItems);
        }

       public static void Excluir(Items objItems)
        {
            ClasseBaseDao<Items> cl = new ClasseBaseDao<Items>();
            cl.Excluir(objItems);
        }
    }
}
