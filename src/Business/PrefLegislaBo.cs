/*
 * Reads and writes PREFLEGISLA rows keyed by IDLEGISLA, with lists filtered by CODPREFEITURA.
 * Queries use a context per call and materialize before it closes; writes delegate to
 * ClasseBaseDao.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class PrefLegislaBo
    {

        public static PREFLEGISLA getPrefLegisla(int IdPREFLEGISLA)
        {
            using (var c = new gestaopubEntities())
            {
                // FirstOrDefault yields null when no row has that IDLEGISLA.
                PREFLEGISLA campo = c.PREFLEGISLA.Where(e => e.IDLEGISLA == IdPREFLEGISLA).FirstOrDefault();

                return campo;

            }
        }

        public static void Alterar(PREFLEGISLA objPREFLEGISLA)
        {
            var db = new ClasseBaseDao<PREFLEGISLA>();
            db.Atualizar(objPREFLEGISLA);
        }

        /// <summary>
        /// Identical to GetAllByCODPREFEITURA: rows whose CODPREFEITURA equals the argument,
        /// ordered by IDLEGISLA.
        /// </summary>
        public static List<PREFLEGISLA> GetAllByEmpresa(int wIdEmpresa)
        {
            using (var c = new gestaopubEntities())
            {
                var lista = c.PREFLEGISLA.Where(e => e.CODPREFEITURA == wIdEmpresa).OrderBy(e => e.IDLEGISLA);
                return lista.ToList();
            }
        }
        public static List<PREFLEGISLA> GetAllByCODPREFEITURA(int wCodPrefeitura)
        {
            using (var c = new gestaopubEntities())
            {
                var lista = c.PREFLEGISLA.Where(e => e.CODPREFEITURA == wCodPrefeitura).OrderBy(e => e.IDLEGISLA);
                return lista.ToList();
            }
        }
        public static void Salvar(PREFLEGISLA objPREFLEGISLA)
        {
            var db = new ClasseBaseDao<PREFLEGISLA>();
            db.Inserir(objPREFLEGISLA);
        }

        public static void Excluir(PREFLEGISLA objPREFLEGISLA)
        {
            var db = new ClasseBaseDao<PREFLEGISLA>();
            db.Excluir(objPREFLEGISLA);
        }

    }



}
