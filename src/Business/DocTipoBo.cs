/*
 * Reads and writes DOCTIPO records. getbyId queries through its own short-lived gestaopubEntities
 * context, while listing, update, insert and delete are each handed to a new
 * ClasseBaseDao<DOCTIPO>.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

using System.Data;
using System.Linq.Expressions;

namespace Business
{
    public class DocTipoBo
    {
        public static DOCTIPO getbyId(int IdCargo)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var registro = (from e in context.DOCTIPO
                                where e.IDDOCTIPO == IdCargo
                                select e).FirstOrDefault();

                // When a row is found it is detached before the context is disposed, so the
                // returned object is no longer tracked by that context; an unknown id returns
                // null.
                if (registro != null)
                    context.Entry(registro).State = System.Data.Entity.EntityState.Detached;
                return registro;
            }
        }

        public static List<DOCTIPO> GetAll()
        {
            return new ClasseBaseDao<DOCTIPO>().GetAll();
        }


        public static void Alterar(DOCTIPO objDOCTIPO)
        {
            new ClasseBaseDao<DOCTIPO>().Atualizar(objDOCTIPO);
        }

        public static void Salvar(DOCTIPO objDOCTIPO)
        {
            new ClasseBaseDao<DOCTIPO>().Inserir(objDOCTIPO);
        }

        public static void Excluir(DOCTIPO objDOCTIPO)
        {
            new ClasseBaseDao<DOCTIPO>().Excluir(objDOCTIPO);
        }
    }
}
