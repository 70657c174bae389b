/*
 * Reads and writes Tratamento records. getbyId and GetAllByAlfa query through their own
 * gestaopubEntities context, while the plain listing, update, insert and delete each use a new
 * ClasseBaseDao<Tratamento>.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

using System.Data;
using System.Linq.Expressions;

namespace Business
{
    public class TratamentoBo
    {
        public static Tratamento getbyId(int IdTratamento)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var registro = (from e in context.Tratamento
                                where e.IdTratamento == IdTratamento
                                select e).FirstOrDefault();

                // A found row is detached before the context is disposed, so it is returned
                // untracked; an unknown IdTratamento returns null.
                if (registro != null)
                    context.Entry(registro).State = System.Data.Entity.EntityState.Detached;
                return registro;
            }
        }

        public static List<Tratamento> GetAll()
        {
            return new ClasseBaseDao<Tratamento>().GetAll();
        }

        public static List<Tratamento> GetAllByAlfa()
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                // Sorted by Descricao in the query and turned into a list with ToList before the
                // context closes, because the query cannot run after the context is disposed.
                var retorno = from e in context.Tratamento
                              orderby e.Descricao
                              select e;

                return retorno.ToList();
            }
        }

        public static void Alterar(Tratamento objTRATAMENTO)
        {
            new ClasseBaseDao<Tratamento>().Atualizar(objTRATAMENTO);
        }

        public static void Salvar(Tratamento objTRATAMENTO)
        {
            new ClasseBaseDao<Tratamento>().Inserir(objTRATAMENTO);
        }

        public static void Excluir(Tratamento objTRATAMENTO)
        {
            new ClasseBaseDao<Tratamento>().Excluir(objTRATAMENTO);
        }
   }
}
