/*
 * Reads PREFCARGO rows and the ViewPrefCargo view for a CodPrefeitura, by id, e-mail, sector,
 * sector hierarchy, profile or task, and saves PREFCARGO changes through ClasseBaseDao<PREFCARGO>.
 * Single lookups detach their result from the context before returning it. List methods run ToList
 * inside the using block. GetAllByHierarquia combines SetorPrefBo's sector list with one query per
 * sector and merges the results without duplicates.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;
using System.Data.Entity;

namespace Business
{
    public class PrefCargoBo
    {
        /// <summary>
        /// Detaching stops the disposed context from tracking the returned entity. When the id is
        /// unknown, the result is null and Entry is skipped, because Entry would throw on a null
        /// argument.
        /// </summary>
        public static PREFCARGO getbyPrefCargo(int IdPrefCargo)
        {
            using (var c = new gestaopubEntities())
            {
                var objPREFCARGO = c.PREFCARGO.Where(e => e.IDPREFCARGO == IdPrefCargo).FirstOrDefault();

                if (objPREFCARGO != null)
                    c.Entry(objPREFCARGO).State = EntityState.Detached;

                return objPREFCARGO;
            }
        }

        /// <summary>
        /// Same pattern as getbyPrefCargo, but it returns the ViewPrefCargo row, which the list
        /// methods below also use.
        /// </summary>
        public static ViewPrefCargo getbyId(int IdPrefCargo)
        {
            using (var c = new gestaopubEntities())
            {
                var objPREFCARGO = c.ViewPrefCargo.Where(e => e.IDPREFCARGO == IdPrefCargo).FirstOrDefault();

                if (objPREFCARGO != null)
                    c.Entry(objPREFCARGO).State = EntityState.Detached;

                return objPREFCARGO;
            }
        }

         /// <summary>
         /// Matching is exact on EMAIL; if several rows share the address, FirstOrDefault returns
         /// one of them with no ordering applied.
         /// </summary>
         public static ViewPrefCargo getbyEmail(string EMail)
        {
            using (var c = new gestaopubEntities())
            {
                var objPREFCARGO = c.ViewPrefCargo.Where(e => e.EMAIL == EMail).FirstOrDefault();

                if (objPREFCARGO != null)
                    c.Entry(objPREFCARGO).State = EntityState.Detached;

                return objPREFCARGO;
            }
        }

        /// <summary>
        /// Only rows with SITUACAO "AT", sorted by NOME; GetAllByEmpresa is the variant that keeps
        /// rows in every situation.
        /// </summary>
        public static List<ViewPrefCargo> GetAllByCodPrefeitura(int wIdEmpresa)
        {
            using (var c = new gestaopubEntities())
            {
                var Itens = from e in c.ViewPrefCargo
                            where e.CODPREFEITURA == wIdEmpresa && e.SITUACAO == "AT"
                            orderby e.NOME
                            select e;

                return Itens.ToList();
            }
        }

        /// <summary>
        /// Builds the result sector by sector from SetorPrefBo.GetAllByPrefeituraHierarquia,
        /// opening a fresh context for each sector and keeping only active rows; an empty sector
        /// list gives an empty result.
        /// </summary>
        public static List<ViewPrefCargo> GetAllByHierarquia(int wCodPrefeitura, int CodSetorPefAtual)
        {
            var lstPrefCargo = new List<ViewPrefCargo>();

            var lstSetores = SetorPrefBo.GetAllByPrefeituraHierarquia(wCodPrefeitura, CodSetorPefAtual);

            foreach (var oSetor in lstSetores)
            {
                using (var c = new gestaopubEntities())
                {
                    var Itens = from e in c.ViewPrefCargo
                                where e.CODPREFEITURA == wCodPrefeitura && e.IDSETORPREF == oSetor.IDSETORPREF && e.SITUACAO == "AT"
                                orderby e.IDSETORPREF, e.NOME
                                select e;

                    foreach (var oPrefCargo in Itens)
                    {
                        // Keeps the first occurrence of each IDPREFCARGO, so a row returned for
                        // two sectors appears only once.
                        if (lstPrefCargo.Find(x=> x.IDPREFCARGO == oPrefCargo.IDPREFCARGO) == null)
                        {
                            lstPrefCargo.Add(oPrefCargo);
                        }
                    }
                }
            }

            // OrderBy is stable, so each sector keeps its NOME order: sectors 5 then 2, yielding
            // A, B and then C, end up as C, A, B.
            lstPrefCargo = lstPrefCargo.OrderBy(p => p.IDSETORPREF).ToList();

            return lstPrefCargo;
        }

        /// <summary>
        /// One sector's active rows only, by NOME, in a single query, unlike the per-sector loop
        /// above.
        /// </summary>
        public static List<ViewPrefCargo> GetAllBySetor(int wIdEmpresa, int wIdSetorPref)
        {
            using (var c = new gestaopubEntities())
            {
                var Itens = from e in c.ViewPrefCargo
                            where e.CODPREFEITURA == wIdEmpresa && e.IDSETORPREF == wIdSetorPref && e.SITUACAO == "AT"
                            orderby e.NOME
                            select e;

                return Itens.ToList();
            }
        }

        /// <summary>
        /// No SITUACAO filter, so inactive rows are included, sorted by NOME.
        /// </summary>
        public static List<ViewPrefCargo> GetAllByEmpresa(int wIdEmpresa)
        {
            using (var c = new gestaopubEntities())
            {
                var Itens = from e in c.ViewPrefCargo
                            where e.CODPREFEITURA == wIdEmpresa
                            orderby e.NOME
                            select e;

                return Itens.ToList();
            }
        }

        /// <summary>
        /// Sorted by IDPREFCARGO and not filtered on SITUACAO, so rows in every situation with this
        /// IDPERFIL are returned.
        /// </summary>
        public static List<ViewPrefCargo> GetAllByPerfil(int wIdEmpresa, int wIDPerfil)
        {
            using (var c = new gestaopubEntities())
            {
                var Itens = from e in c.ViewPrefCargo
                            where e.IDPERFIL == wIDPerfil && e.CODPREFEITURA == wIdEmpresa
                            orderby e.IDPREFCARGO
                            select e;

                return Itens.ToList();
            }
        }

        public static List<ViewPrefCargo> GetAllByTarefa(int wIdEmpresa, int wIdTarefa)
        {
            using (var c = new gestaopubEntities())
            {
                // A profile linked to several PERFILTAF rows for the task would repeat the
                // position, so Distinct removes duplicates; it drops the order, so it is sorted
                // after it.
                var Itens = (from e in c.ViewPrefCargo
                             join t in c.PERFILTAF on e.IDPERFIL equals t.IDPERFIL
                             where t.IDTAREFA == wIdTarefa && e.CODPREFEITURA == wIdEmpresa
                             orderby e.IDPREFCARGO
                             select e).Distinct().OrderBy(e => e.IDPREFCARGO);
                
                return Itens.ToList();
            }
        }

        /// <summary>
        /// Writes take the PREFCARGO entity, not the view; an object from getbyPrefCargo is already
        /// detached when it is passed here.
        /// </summary>
        public static void Alterar(PREFCARGO objPREFCARGO)
        {
            var bo = new ClasseBaseDao<PREFCARGO>();

            bo.Atualizar(objPREFCARGO);
        }

        public static void Salvar(PREFCARGO objPREFCARGO)
        {
            var bo = new ClasseBaseDao<PREFCARGO>();

            bo.Inserir(objPREFCARGO);
        }

        public static void Excluir(PREFCARGO objPREFCARGO)
        {
            var bo = new ClasseBaseDao<PREFCARGO>();

            bo.Excluir(objPREFCARGO);

        }
    }
}
