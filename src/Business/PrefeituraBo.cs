/*
 * Static methods for reading and writing PREFEITURA rows. Reads open a gestaopubEntities context
 * per call and return either one entity or a list ordered by DESCRICAO. Writes hand the entity to
 * a ClasseBaseDao<PREFEITURA> made for that call.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;
using System.Data.Entity;

namespace Business
{
    public class PrefeituraBo
    {
        public static PREFEITURA getPrefeitura(int codprefeitura)
        {
            using (EntityLayer.gestaopubEntities db = new EntityLayer.gestaopubEntities())
            {
                PREFEITURA obj = db.PREFEITURA.Where(e => e.CODPREFEITURA == codprefeitura).FirstOrDefault();
                return obj;
            }
        }

        public static EntityLayer.PREFEITURA getPrefeiturabyCNPJ(string CNPJ)
        {
            using (EntityLayer.gestaopubEntities db = new EntityLayer.gestaopubEntities())
            {
                // CNPJ is compared as an exact string, so a value formatted differently from the
                // stored one finds nothing and null is returned. If there are duplicates, only the
                // first match comes back.
                EntityLayer.PREFEITURA obj = db.PREFEITURA.Where(e => e.CNPJ == CNPJ).FirstOrDefault();

                return obj;
            }
        }

        public static void Alterar(EntityLayer.PREFEITURA objPrefeitura)
        {
            ClasseBaseDao<EntityLayer.PREFEITURA> objPrefeituraDao = new ClasseBaseDao<EntityLayer.PREFEITURA>();
            objPrefeituraDao.Atualizar(objPrefeitura);
        }

        public static List<EntityLayer.PREFEITURA> GetAllAlfa()
        {
            using (EntityLayer.gestaopubEntities db = new gestaopubEntities())
            {
                // Includes every PREFEITURA whatever its TIPO, sorted by DESCRICAO in the database
                // query.
                var query = from e in db.PREFEITURA
                            orderby e.DESCRICAO
                            select e;

                return query.ToList();
            }
        }
        public static List<EntityLayer.PREFEITURA> GetAllExternoAlfa()
        {
            using (EntityLayer.gestaopubEntities db = new gestaopubEntities())
            {
                // Only rows whose TIPO equals "EX" are kept, so this list is a subset of
                // GetAllAlfa in the same DESCRICAO order.
                var query = from e in db.PREFEITURA
                            where e.TIPO == "EX"
                            orderby e.DESCRICAO
                            select e;

                return query.ToList();
            }
        }

        public static void Salvar(PREFEITURA objPrefeitura)
        {
            ClasseBaseDao<PREFEITURA> objPrefeituraDao = new ClasseBaseDao<PREFEITURA>();
            objPrefeituraDao.Inserir(objPrefeitura);
        }

        public static void Excluir(PREFEITURA objPrefeitura)
        {
            ClasseBaseDao<PREFEITURA> objPrefeituraDao = new ClasseBaseDao<PREFEITURA>();
            objPrefeituraDao.Excluir(objPrefeitura);
        }
    }
}
