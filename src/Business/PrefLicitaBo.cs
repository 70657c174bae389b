/*
 * Serves PREFLICITA rows by id, by city code, and by city code with SITUACAO "CT", and inserts,
 * updates and deletes them through a ClasseBaseDao<PREFLICITA> made per call. Each query opens and
 * disposes its own gestaopubEntities context and materialises results with ToList or
 * FirstOrDefault before that happens. DeletePrefLicita asks PrefLicitaAnexoBo for attachment rows
 * first and deletes only a record that has none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class PrefLicitaBo
    {
        /// <summary>
        /// Returns null when no row has this IDPREFLICITA; unlike OrgaoFederalBo.getbyId, the
        /// entity is not detached before the context closes.
        /// </summary>
        public static PREFLICITA getPrefLicita(int IdPrefLicita)
        {
            using (var contexto = new gestaopubEntities())
            {
                return contexto.PREFLICITA.Where(e => e.IDPREFLICITA.Equals(IdPrefLicita)).FirstOrDefault();
            }
        }

        public static void Alterar(PREFLICITA objPrefLicita)
        {
            ClasseBaseDao<PREFLICITA> _classeBaseDao = new ClasseBaseDao<PREFLICITA>();
            _classeBaseDao.Atualizar(objPrefLicita);
        }

        /// <summary>
        /// Uses the same CODPREFEITURA filter and IDPREFLICITA order as GetAllByCODPREFEITURA, so
        /// wIdEmpresa is compared as a city code.
        /// </summary>
        public static List<PREFLICITA> GetAllByEmpresa(int wIdEmpresa)
        {
            using (var contexto = new gestaopubEntities())
            {
                var lsTobj = contexto.PREFLICITA.Where(e => e.CODPREFEITURA.Equals(wIdEmpresa)).OrderBy(e => e.IDPREFLICITA);

                return lsTobj.ToList();
            }
        }

        public static List<PREFLICITA> GetAllByCODPREFEITURA(int wCodPrefeitura)
        {
            using (var contexto = new gestaopubEntities())
            {
                var lsTobj = contexto.PREFLICITA.Where(e => e.CODPREFEITURA == wCodPrefeitura).OrderBy(e => e.IDPREFLICITA);

                return lsTobj.ToList();
            }
        }

        public static List<PREFLICITA> GetAllByCODPREFEITURAContratada(int wCodPrefeitura)
        {
            using (var contexto = new gestaopubEntities())
            {
                // Keeps only rows whose SITUACAO equals "CT" exactly.
                var lsTobj = contexto.PREFLICITA.Where(e => e.CODPREFEITURA == wCodPrefeitura && e.SITUACAO == "CT").OrderBy(e => e.IDPREFLICITA);

                return lsTobj.ToList();
            }
        }
        public static void Salvar(PREFLICITA objPrefLicita)
        {
            ClasseBaseDao<PREFLICITA> _classeBaseDao = new ClasseBaseDao<PREFLICITA>();
            _classeBaseDao.Inserir(objPrefLicita);

        }

        public static void Excluir(PREFLICITA objPrefLicita)
        {
            var _classeBaseDao = new ClasseBaseDao<PREFLICITA>();
            _classeBaseDao.Excluir(objPrefLicita);            
        }

        /// <summary>
        /// Returns false and deletes nothing when GetAllByLicita finds even one attachment for this
        /// IDPREFLICITA, so the caller must remove the attachments first to get true.
        /// </summary>
        public static bool DeletePrefLicita(PREFLICITA prot)
        {
            List<PREFLICITAANEXO> ls = PrefLicitaAnexoBo.GetAllByLicita(prot.IDPREFLICITA);
            if (ls.Count > 0)
            {
                return false;
            }


            Excluir(prot);

            return true;
        }
    }
}
