/*
 * Provides lookup, listing and insert, update and delete for PREFFOLHA rows, keyed by IDFOLHA and
 * grouped by CODPREFEITURA, each call using its own context or ClasseBaseDao instance.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class PrefFolhaBo
    {

        public static PREFFOLHA getPrefFolha(int IdPrefFolha)
        {
            using (var c = new gestaopubEntities())
            {
                // Null when no row has that IDFOLHA.
                PREFFOLHA campo = c.PREFFOLHA.Where(e => e.IDFOLHA == IdPrefFolha).FirstOrDefault();

                return campo;

            }
        }

        public static void Alterar(PREFFOLHA objPrefFolha)
        {
            var db = new ClasseBaseDao<PREFFOLHA>();
            db.Atualizar(objPrefFolha);
        }

        /// <summary>
        /// Same filter and order as GetAllByCODPREFEITURA: a prefeitura's rows sorted by IDFOLHA,
        /// materialized with ToList before the context closes.
        /// </summary>
        public static List<PREFFOLHA> GetAllByEmpresa(int wIdEmpresa)
        {
            using (var c = new gestaopubEntities())
            {
                var lista = c.PREFFOLHA.Where(e => e.CODPREFEITURA == wIdEmpresa).OrderBy(e => e.IDFOLHA);
                return lista.ToList();
            }
        }
        public static List<PREFFOLHA> GetAllByCODPREFEITURA(int wCodPrefeitura)
        {
            using (var c = new gestaopubEntities())
            {
                var lista = c.PREFFOLHA.Where(e => e.CODPREFEITURA == wCodPrefeitura).OrderBy(e => e.IDFOLHA);
                return lista.ToList();
            }
        }
        public static void Salvar(PREFFOLHA objPrefFolha)
        {
            var db = new ClasseBaseDao<PREFFOLHA>();
            db.Inserir(objPrefFolha);
        }

        public static void Excluir(PREFFOLHA objPrefFolha)
        {
            var db = new ClasseBaseDao<PREFFOLHA>();
            db.Excluir(objPrefFolha);
        }


        /// <summary>
        /// Returns true whenever Excluir returns; a failure surfaces as an exception, never as
        /// false.
        /// </summary>
        public static bool DeletePrefFolha(PREFFOLHA prot)
        {
            Excluir(prot);
            return true;
        }

    }



}
