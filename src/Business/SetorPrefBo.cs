/*
 * Reads and maintains a prefeitura's SETORPREF sector records through direct queries, the
 * procedures spSetoresPorPai, spSetoresPorFilho and spGetSetorPai, and ClasseBaseDao for writes.
 * GetAllByPrefeituraHierarquia picks the sectors offered from a given sector by its TIPO code. It
 * combines queries with parent lookups and passes every candidate through GravaSetor, so the list
 * has no "SC" sector and no repeated id. Each read opens its own context and calls ToList before
 * disposing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity.Core.Objects;
using EntityLayer;

namespace Business
{
    public class SetorPrefBo
    {

        public static SETORPREF GetSetorPref(int CODSETORPREF)
        {
            SETORPREF wresult;
            using (gestaopubEntities context = new gestaopubEntities())
            {
                // Looks up by IDSETORPREF whatever the parameter name says, and returns null when
                // no sector matches.
                wresult = context.SETORPREF.Where(e => e.IDSETORPREF == CODSETORPREF).FirstOrDefault();
            }
            return wresult;
        }

        public static void Alterar(SETORPREF objSETORPREF)
        {
            new ClasseBaseDao<SETORPREF>().Atualizar(objSETORPREF);
        }

        public static List<SETORPREF> GetAll()
        {
            return new ClasseBaseDao<SETORPREF>().GetAll();
        }

        public static List<SETORPREF> GetAllByPai(int wIdPai)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var result = context.spSetoresPorPai(wIdPai).ToList();
                return result;
            }
        }

        public static List<SETORPREF> GetAllByFilho(int wIdFilho)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var result = context.spSetoresPorFilho(wIdFilho).ToList();
                return result;
            }
        }

        public static int GetSetorPai(int wIdPai)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                // Keeps the IDSETORPREF of the last row the procedure returns, or 0 when it
                // returns none.
                var result = context.spGetSetorPai(wIdPai).ToList();
                int wId = 0;
                foreach (var item in result)
                {
                    wId = item.IDSETORPREF;
                }
                return wId;
            }
        }


        public static List<SETORPREF> GetAllByPrefeitura(int wCodPrefeitura)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                // Include loads the related PREFEITURA with each sector, so it can be read after
                // the context is disposed.
                var result = context.SETORPREF.Include("PREFEITURA").Where(e => e.CODPREFEITURA == wCodPrefeitura).OrderBy(e => e.IDSETORPREF);
                return result.ToList();
            }
        }

        /// <summary>
        /// TIPO "SC" or "GB" gets every "GB" and "GP" sector by description, then the current
        /// sector's children. "DP" or "PT" gets the children of the sector resolved from the
        /// current one's IDPAI. "PG" or "GP" gets every sector of the prefeitura by id. Any other
        /// TIPO yields an empty list.
        /// </summary>
        public static List<SETORPREF> GetAllByPrefeituraHierarquia(int wCodPrefeitura, int CodSetorPefAtual)
        {
            List<SETORPREF> lstSetorDest = new List<SETORPREF>();
            var wSetorPref = GetSetorPref(CodSetorPefAtual);

            if ((wSetorPref.TIPO == "SC") || (wSetorPref.TIPO == "GB"))
            {
                using (gestaopubEntities context = new gestaopubEntities())
                {
                    var result = context.SETORPREF.Include("PREFEITURA").Where(e => e.CODPREFEITURA == wCodPrefeitura && (e.TIPO == "GB" || e.TIPO == "GP")).OrderBy(e => e.DESCRICAO);
                    foreach (var item in result)
                    {
                        // The query runs while the context is still open, and sectors are appended
                        // in description order.
                        GravaSetor(lstSetorDest, item);
                    }
                    // The children go after the "GB" and "GP" sectors, and GravaSetor skips any
                    // that are already listed.
                    var lstResult = GetAllByPai(CodSetorPefAtual);
                    foreach (var item in lstResult)
                    {
                        GravaSetor(lstSetorDest, item);
                    }
                }
            }
            else if (wSetorPref.TIPO == "DP")
            {
                // The current sector's IDPAI is resolved through spGetSetorPai, and that sector's
                // children are then listed.
                int id = GetSetorPai(Convert.ToInt32(wSetorPref.IDPAI));
                var result = GetAllByPai(id);
                foreach (var item in result)
                {
                    GravaSetor(lstSetorDest, item);
                }
            }
            else if (wSetorPref.TIPO == "PT")
            {
                int id = GetSetorPai(Convert.ToInt32(wSetorPref.IDPAI));
                var result = GetAllByPai(id);
                foreach (var item in result)
                {
                    GravaSetor(lstSetorDest, item);
                }
            }
            else if ((wSetorPref.TIPO == "PG") || (wSetorPref.TIPO == "GP"))
            {
                using (gestaopubEntities context = new gestaopubEntities())
                {
                    var result = context.SETORPREF.Include("PREFEITURA").Where(e => e.CODPREFEITURA == wCodPrefeitura).OrderBy(e => e.IDSETORPREF);
                    foreach (var item in result)
                    {
                        GravaSetor(lstSetorDest, item);
                    }
                }
            }
            return lstSetorDest;
        }

        /// <summary>
        /// Adds the sector unless its TIPO is "SC" or a sector with the same IDSETORPREF is already
        /// present, so the first occurrence and the insertion order are kept.
        /// </summary>
        private static void GravaSetor(List<SETORPREF> lstSetorDes, SETORPREF oPrefSetor)
        {
            if (oPrefSetor.TIPO != "SC")
            {
                if (lstSetorDes.Find(x => x.IDSETORPREF == oPrefSetor.IDSETORPREF) == null)
                {
                    lstSetorDes.Add(oPrefSetor);
                }
            }
        }

        public static List<SETORPREF> GetAllByPrefeituraAlfa(int wCodPrefeitura)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var result = context.SETORPREF.Include("PREFEITURA").Where(e => e.CODPREFEITURA == wCodPrefeitura).OrderBy(e => e.DESCRICAO);
                return result.ToList();
            }
        }

        public static List<SETORPREF> GetAllByPrefeituraAlfaDestino(int wCodPrefeitura, int CodSetorPrefAtual)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                // Returns every sector of the prefeitura except the current one, ordered by
                // description.
                var result = context.SETORPREF.Where(e => e.CODPREFEITURA == wCodPrefeitura && e.IDSETORPREF != CodSetorPrefAtual).Distinct().OrderBy(e => e.DESCRICAO);
                return result.ToList();
            }
        }

        public static List<SETORPREF> GetAllByTipoSetor(int wCodPrefeitura, string wtipo)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var result = context.SETORPREF.Where(e => e.CODPREFEITURA == wCodPrefeitura && e.TIPO == wtipo).Distinct().OrderBy(e => e.DESCRICAO);
                return result.ToList();
            }
        }


        public static void Salvar(SETORPREF objSETORPREF)
        {
            new ClasseBaseDao<SETORPREF>().Inserir(objSETORPREF);
        }


        public static void Excluir(SETORPREF objSETORPREF)
        {
            new ClasseBaseDao<SETORPREF>().Excluir(objSETORPREF);
        }

    }
}
