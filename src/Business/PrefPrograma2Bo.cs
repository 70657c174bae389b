/*
 * Manages PREFPROGRAMA2 rows tied to a PREFPROGRAMA by IDPREFPROGRAMA: lookup by id, listing per
 * programme or per city and date range, the newest row of a programme, and insert, update and
 * delete through ClasseBaseDao<PREFPROGRAMA2>. Each method opens its own context. The bulk delete
 * is the only place that passes one context to several DAO calls. PrefProgramaBo calls
 * GetAllByPrograma and DeletePrefPrograma2ByIdPrograma when it removes a programme.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class PrefPrograma2Bo
    {
        public static PREFPROGRAMA2 getPrefPrograma2(int IdPrefPrograma2)
        {
            using (var contexto = new gestaopubEntities())
            {
                return contexto.PREFPROGRAMA2.Where(e => e.IDPREFPROGRAMA2.Equals(IdPrefPrograma2)).FirstOrDefault();
            }
        }

        public static void Alterar(PREFPROGRAMA2 objPrefPrograma2)
        {
            ClasseBaseDao<PREFPROGRAMA2> _classeBaseDao = new ClasseBaseDao<PREFPROGRAMA2>();
            _classeBaseDao.Atualizar(objPrefPrograma2);
        }

        public static List<PREFPROGRAMA2> GetAll()
        {
            var _classeBaseDao = new ClasseBaseDao<PREFPROGRAMA2>();
            return _classeBaseDao.GetAll();
        }

        public static List<PREFPROGRAMA2> GetAllByPrograma(int IdPrograma)
        {
            using (var contexto = new gestaopubEntities())
            {
                // Include loads the PREFPROGRAMA navigation in the same query, so it is already
                // filled on the returned objects after the context is disposed.
                var lsTobj = contexto.PREFPROGRAMA2.Include("PREFPROGRAMA").Where(e => e.IDPREFPROGRAMA.Equals(IdPrograma));

                return lsTobj.ToList();
            }
        }

        public static void Salvar(PREFPROGRAMA2 objPrefPrograma2)
        {
            ClasseBaseDao<PREFPROGRAMA2> _classeBaseDao = new ClasseBaseDao<PREFPROGRAMA2>();
            _classeBaseDao.Inserir(objPrefPrograma2);                    
        }

        public static void Excluir(PREFPROGRAMA2 objPrefPrograma2)
        {
            var _classeBaseDao = new ClasseBaseDao<PREFPROGRAMA2>();
            _classeBaseDao.Excluir(objPrefPrograma2);                        
        }

        public static void ExcluirAllByPrograma(int idPrograma)
        {
            using (var contexto = new gestaopubEntities())
            {
                // The rows are loaded in this context, and that same context is passed to each
                // Excluir call, so the DAO receives the context that tracks them.
                List<PREFPROGRAMA2> ls = contexto.PREFPROGRAMA2.Where(e => e.IDPREFPROGRAMA.Equals(idPrograma)).ToList();
                if (ls.Count > 0)
                {
                    foreach (PREFPROGRAMA2 acompanhamento in ls)
                    {
                        var _classeBaseDao = new ClasseBaseDao<PREFPROGRAMA2>();
                        _classeBaseDao.Excluir(acompanhamento, contexto);
                    }
                }
            }
        }

        public static List<PREFPROGRAMA2> GetPrefPrograma2ByPeriodo(int CodPrefeitura, DateTime DtIni, DateTime DtFim)
        {
            using (var contexto = new gestaopubEntities())
            {
                // The join to PREFPROGRAMA supplies the CODPREFEITURA used for filtering. Both
                // date bounds are inclusive, so a DtFim at midnight leaves out rows stamped later
                // that same day.
                var query = from p in contexto.PREFPROGRAMA2
                            join c in contexto.PREFPROGRAMA on p.IDPREFPROGRAMA equals c.IDPREFPROGRAMA
                            where c.CODPREFEITURA == CodPrefeitura && p.DTSITUACAO >= DtIni && p.DTSITUACAO <= DtFim
                            orderby p.DTSITUACAO                            
                            select p;
                return query.ToList();
            }
        }

        public static PREFPROGRAMA2 getLastPrefPrograma2ByIdProtoc(int id)
        {
            using (var contexto = new gestaopubEntities())
            {
                // The id is compared with IDPREFPROGRAMA, and the row with the latest DTCADASTRO
                // wins. Returns null when the programme has no rows.
                return contexto.PREFPROGRAMA2.Where(e => e.IDPREFPROGRAMA == id).OrderByDescending(e => e.DTCADASTRO).FirstOrDefault();
            }

        }
        public static void DeletePrefPrograma2ByIdPrograma(int id)
        {
            ExcluirAllByPrograma(id);
        }
    }
}
