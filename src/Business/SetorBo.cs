/*
 * Static methods for SETOR rows. Apart from the plain GetAll, lists are sorted by DESCRICAO and
 * come either from all sectors or from those linked to one prefeitura through SETORPREF. Each read
 * uses its own gestaopubEntities context, and writes use a ClasseBaseDao<SETOR> created for the
 * call.
 */
using System.Linq;
using System.Collections.Generic;
using EntityLayer;

namespace Business
{
    public class SetorBo
    {
        public static SETOR GetSetor(int CODSETOR)
        {
            using (gestaopubEntities db = new gestaopubEntities())
            {
                SETOR obj = db.SETOR.Where(e => e.CODSETOR == CODSETOR).FirstOrDefault();
                return obj;
            }
        }

        public static void Alterar(SETOR objSETOR)
        {
            ClasseBaseDao<SETOR> objSETORDao = new ClasseBaseDao<SETOR>();
            objSETORDao.Atualizar(objSETOR);
        }

        public static List<SETOR> GetAll()
        {
            ClasseBaseDao<SETOR> objSETORDao = new ClasseBaseDao<SETOR>();
            List<SETOR> objSETOR = objSETORDao.GetAll();

            return objSETOR;
        }

        public static List<SETOR> GetAllByAlfa()
        {
            using (gestaopubEntities db = new gestaopubEntities())
            {
                var query = from e in db.SETOR
                            orderby e.DESCRICAO
                            select e;

                return query.ToList();

            }
        }

        public static List<SETOR> GetAllByPrefeituraAlfa(int wCodPrefeitura)
        {
            using (gestaopubEntities db = new gestaopubEntities())
            {
                // The join yields one row per SETORPREF link, so a sector linked more than once to
                // the same prefeitura would appear repeatedly. Distinct removes those repeats, and
                // the OrderBy after it sets the final order, since Distinct does not promise to
                // keep the earlier orderby.
                var query = from e in db.SETOR
                            join pf in db.SETORPREF on e.CODSETOR equals pf.CODSETOR
                            where pf.CODPREFEITURA == wCodPrefeitura
                            orderby e.DESCRICAO
                            select e;

                return query.Distinct().OrderBy(e => e.DESCRICAO).ToList();
            }
        }

        public static List<SETOR> GetAllByPrefeituraAlfaDestino(int wCodPrefeitura, int CodSetorAtual)
        {
            using (gestaopubEntities db = new gestaopubEntities())
            {
                // Same query as GetAllByPrefeituraAlfa, but it leaves out CodSetorAtual, so the
                // current sector never appears in the result.
                var query = from e in db.SETOR
                            join pf in db.SETORPREF on e.CODSETOR equals pf.CODSETOR
                            where pf.CODPREFEITURA == wCodPrefeitura
                                  && e.CODSETOR != CodSetorAtual
                            orderby e.DESCRICAO
                            select e;

                return query.Distinct().OrderBy(e => e.DESCRICAO).ToList();
            }
        }

        public static void Salvar(SETOR objSETOR)
        {
            ClasseBaseDao<SETOR> objSETORDao = new ClasseBaseDao<SETOR>();
            objSETORDao.Inserir(objSETOR);
        }

        public static void Excluir(SETOR objSETOR)
        {
            ClasseBaseDao<SETOR> objSETORDao = new ClasseBaseDao<SETOR>();
            objSETORDao.Excluir(objSETOR);
        }
    }
}
