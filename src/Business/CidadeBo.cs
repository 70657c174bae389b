/*
 * Reads and edits CIDADE rows. Single and filtered reads run LINQ queries inside a per-call
 * context and return materialised results, while the full list, updates, inserts and deletes go
 * through ClasseBaseDao<CIDADE>.
 */
using EntityLayer;
using System.Collections.Generic;
using System.Linq;

namespace Business
{
    public class CidadeBo
    {
        public static CIDADE GetCidade(string CODCIDADE)
        {
            CIDADE objCidade;

            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {
                // CODCIDADE is compared as a string key; a code with no row returns null.
                objCidade = ctx.CIDADE.Where(e => e.CODCIDADE == CODCIDADE).FirstOrDefault();

            }
            return objCidade;
        }

        public static void Alterar(CIDADE objCIDADE)
        {
            var dao = new ClasseBaseDao<CIDADE>();
            dao.Atualizar(objCIDADE);
        }

        public static List<CIDADE> GetAll()
        {
            var dao = new ClasseBaseDao<CIDADE>();
            return dao.GetAll();
        }
        public static List<CIDADE> GetAllByEmpresaAlfa(int wIdEmpresa)
        {
            List<CIDADE> ls;

            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {
                // Returns every city, sorted by NOME, with no filter applied.
                var query = ctx.CIDADE.OrderBy(e => e.NOME);
                ls = query.ToList();
            }
            return ls;
        }
        public static List<CIDADE> GetAllByUF(string wUF)
        {
            List<CIDADE> ls;

            using (gestaopubEntities ctx =
                new gestaopubEntities())
            {
                // Filters on UF before sorting by NOME; an unknown UF gives an empty list.
                var query = ctx.CIDADE.Where(e => e.UF == wUF).OrderBy(e => e.NOME);
                // Materialised here because ctx is disposed when the using block ends.
                ls = query.ToList();
            }
            return ls;
        }

        public static void Salvar(CIDADE objCIDADE)
        {
            var dao = new ClasseBaseDao<CIDADE>();

            dao.Inserir(objCIDADE);
        }
        public static void Excluir(CIDADE objCIDADE)
        {
            var dao = new ClasseBaseDao<CIDADE>();
            dao.Excluir(objCIDADE);

        }
    }
}
