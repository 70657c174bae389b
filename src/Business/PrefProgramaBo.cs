/*
 * Manages PREFPROGRAMA records of a city: lookup by id; lists and counts by city code, by SITUACAO
 * "AB" and by date period; and insert, update and delete through a ClasseBaseDao<PREFPROGRAMA>
 * created per call. Each query opens and disposes its own gestaopubEntities context, and filtering
 * and counting run in the database. DeletePrefPrograma asks PrefPrograma2Bo for the programme's
 * PREFPROGRAMA2 rows and refuses to delete while any exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class PrefProgramaBo
    {
        public static PREFPROGRAMA getPrefPrograma(int IdPrefPrograma)
        {
            using (var contexto = new gestaopubEntities())
            {
                return contexto.PREFPROGRAMA.Where(e => e.IDPREFPROGRAMA.Equals(IdPrefPrograma)).FirstOrDefault();
            }
        }

        public static void Alterar(PREFPROGRAMA objPrefPrograma)
        {
            ClasseBaseDao<PREFPROGRAMA> _classeBaseDao = new ClasseBaseDao<PREFPROGRAMA>();
            _classeBaseDao.Atualizar(objPrefPrograma);
        }

        /// <summary>
        /// Uses the same CODPREFEITURA filter and IDPREFPROGRAMA order as GetAllByCODPREFEITURA, so
        /// wIdEmpresa is matched as a city code.
        /// </summary>
        public static List<PREFPROGRAMA> GetAllByEmpresa(int wIdEmpresa)
        {
            using (var contexto = new gestaopubEntities())
            {
                var lsTobj = contexto.PREFPROGRAMA.Where(e => e.CODPREFEITURA.Equals(wIdEmpresa)).OrderBy(e => e.IDPREFPROGRAMA);

                return lsTobj.ToList();
            }
        }

        public static List<PREFPROGRAMA> GetAllByCODPREFEITURA(int wCodPrefeitura)
        {
            using (var contexto = new gestaopubEntities())
            {
                var lsTobj = contexto.PREFPROGRAMA.Where(e => e.CODPREFEITURA == wCodPrefeitura).OrderBy(e => e.IDPREFPROGRAMA);

                return lsTobj.ToList();
            }
        }

        /// <summary>
        /// Pending (SITUACAO "AB") programmes of the city CodPrefeitura.
        /// </summary>
        public static List<PREFPROGRAMA> GetPrefProgramaPendente(int CodPrefeitura)
        {
            using (var contexto = new gestaopubEntities())
            {
                var lsTobj = contexto.PREFPROGRAMA.Where(e =>
                    e.CODPREFEITURA == CodPrefeitura && e.SITUACAO == "AB").OrderBy(e => e.IDPREFPROGRAMA);
                return lsTobj.ToList();
            }
        }

        public static List<PREFPROGRAMA> GetPrefProgramaByPeriodo(int CodPrefeitura, DateTime DtIni, DateTime DtFim)
        {
            using (var contexto = new gestaopubEntities())
            {
                // Returns a programme only when it lies wholly inside the range. One starting a
                // day before DtIni, or ending a day after DtFim, is left out even if it overlaps.
                // Results are grouped by IDSETORPREF, then ordered by DTCADASTRO.
                var lsTobj = contexto.PREFPROGRAMA.Where(e =>
                    e.CODPREFEITURA == CodPrefeitura &&
                    e.DTINI >= DtIni && e.DTFIM <= DtFim).OrderBy(e => e.IDSETORPREF).ThenBy(e => e.DTCADASTRO);

                return lsTobj.ToList();
            }
        }

        /// <summary>
        /// Counts PREFPROGRAMA2 rows rather than programmes, using the same join and inclusive
        /// DTSITUACAO bounds as PrefPrograma2Bo.GetPrefPrograma2ByPeriodo. The result therefore
        /// equals the Count of that list, not of GetPrefProgramaByPeriodo.
        /// </summary>
        public static int GetPrefProgramaByPeriodoTot(int CodPrefeitura, DateTime DtIni, DateTime DtFim)
        {
            using (var contexto = new gestaopubEntities())
            {
                var query = from p in contexto.PREFPROGRAMA2
                            join c in contexto.PREFPROGRAMA on p.IDPREFPROGRAMA equals c.IDPREFPROGRAMA
                            where c.CODPREFEITURA == CodPrefeitura && p.DTSITUACAO >= DtIni && p.DTSITUACAO <= DtFim
                            select p;
                return query.Count();
            }
        }

        /// <summary>
        /// This counts the same "AB" rows of the city that GetPrefProgramaPendente lists.
        /// </summary>
        public static int GetPrefProgramaPendenteTot(int CodPrefeitura)
        {
            using (var contexto = new gestaopubEntities())
            {
                var lsTobj = contexto.PREFPROGRAMA.Where(e =>
                    e.CODPREFEITURA == CodPrefeitura && e.SITUACAO == "AB");
                return lsTobj.Count();
            }
        }

        public static void Salvar(PREFPROGRAMA objPrefPrograma)
        {
            ClasseBaseDao<PREFPROGRAMA> _classeBaseDao = new ClasseBaseDao<PREFPROGRAMA>();
            _classeBaseDao.Inserir(objPrefPrograma);

        }

        public static void Excluir(PREFPROGRAMA objPrefPrograma)
        {
            var _classeBaseDao = new ClasseBaseDao<PREFPROGRAMA>();
            _classeBaseDao.Excluir(objPrefPrograma);            
        }

        /// <summary>
        /// Returns false and deletes nothing while the programme still has any PREFPROGRAMA2 rows.
        /// Otherwise it removes the rows by programme id first and then the programme itself.
        /// </summary>
        public static bool DeletePrefPrograma(PREFPROGRAMA prot)
        {
            List<PREFPROGRAMA2> ls = PrefPrograma2Bo.GetAllByPrograma(prot.IDPREFPROGRAMA);
            if (ls.Count > 0)
            {
                return false;
            }


            PrefPrograma2Bo.DeletePrefPrograma2ByIdPrograma(prot.IDPREFPROGRAMA);

            Excluir(prot);


            return true;
        }
    }
}
