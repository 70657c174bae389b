/*
 * Lists contract items from the SPSelectItems_Contratos procedure for one CodPrefeitura. Results
 * can be narrowed by a description argument, which is passed to the procedure, and by group,
 * subgroup or item codes, which are checked against the returned rows. Each method opens its own
 * gestaopubEntities context and lists the results before disposing it.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

using System.Linq.Expressions;

namespace Business
{
    public class spSelectItems_Contrato
    {
        public static List<SPSelectItems_Contratos_Result> GetAllSpItems(int CodPrefeitura)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var retorno = context.SPSelectItems_Contratos(CodPrefeitura, "");
                return retorno.ToList<SPSelectItems_Contratos_Result>();
            }
        }

        public static List<SPSelectItems_Contratos_Result> GetAllByParcial(string descricao, 
                                                                            int IdGrupo, int CodPrefeitura, int CodProd = 0)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                // A zero IdGrupo or CodProd turns that filter off: IdGrupo 0 with CodProd 5 keeps
                // every row whose CodItem is 5, in any group. A call with descricao and three
                // integers matches both overloads. It binds here because no default has to be
                // filled in, so its last integer is taken as CodProd, not CodPrefeitura.
                var retorno = from e in context.SPSelectItems_Contratos(CodPrefeitura, descricao)
                              where (IdGrupo == 0 || e.IdGrupo == IdGrupo)
                                    && (CodProd == 0 || e.CodItem == CodProd)
                              orderby e.Descricao
                              select e;

                return retorno.ToList();
            }
        }

        public static List<SPSelectItems_Contratos_Result> GetAllByParcial(string descricao,
                                                                           int IdGrupo, int CodSubGrupo, int CodPrefeitura, int CodProd = 0)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                // CodSubGrupo is compared with the rows' CodGrupo, and here too a zero value turns
                // that filter off.
                var retorno = from e in context.SPSelectItems_Contratos(CodPrefeitura, descricao)
                              where (IdGrupo == 0 || e.IdGrupo == IdGrupo)
                                    && (CodSubGrupo == 0 || e.CodGrupo == CodSubGrupo)
                                    && (CodProd == 0 || e.CodItem == CodProd)
                              orderby e.Descricao
                              select e;

                return retorno.ToList();
            }
        }

        public static List<SPSelectItems_Contratos_Result> GetAllByGrupo(int wIdGrupo, int CodPrefeitura)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                // IdGrupo has no zero wildcard here: wIdGrupo 0 keeps only rows whose IdGrupo is
                // 0.
                var retorno = from e in context.SPSelectItems_Contratos(CodPrefeitura, "")
                              where e.IdGrupo == wIdGrupo
                              orderby e.Descricao
                              select e;

                return retorno.ToList();
            }
        }
     }
}
