/*
 * Reads and writes ProtocAlerta rows, looked up by IDPROTOCALERTA or by IdDespacho. Lookups open
 * their own gestaopubEntities context and return the first match or null. Single-row changes and
 * the full listing go through ClasseBaseDao, and ExcluirAllByDespacho pairs one query with one
 * ClasseBaseDao delete per row.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

using System.Linq.Expressions;

namespace Business
{
    public class ProtocAlertaBo
    {
        public static ProtocAlerta getByID(int IdProtocAlerta)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var registro = (from e in context.ProtocAlerta 
                                where e.IDPROTOCALERTA == IdProtocAlerta
                                select e).FirstOrDefault();

                return registro;
            }
        }

        /// <summary>
        /// The query has no orderby, so when several rows share an IdDespacho this code does not
        /// fix which one FirstOrDefault returns. GetAllByDespacho returns them all, oldest
        /// DTCADASTRO first.
        /// </summary>
        public static ProtocAlerta getAlertaByDespacho(int IdDespacho)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var registro = (from e in context.ProtocAlerta
                                where e.IdDespacho == IdDespacho
                                select e).FirstOrDefault();

                return registro;
            }
        }

        public static void Alterar(ProtocAlerta objProtocAlerta)
        {
            new ClasseBaseDao<ProtocAlerta>().Atualizar(objProtocAlerta);
        }

        public static List<ProtocAlerta> GetAll()
        {
            return new ClasseBaseDao<ProtocAlerta>().GetAll();
        }

        public static List<ProtocAlerta> GetAllByDespacho(int IdDespacho)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var retorno = from e in context.ProtocAlerta
                              where e.IdDespacho == IdDespacho
                              orderby e.DTCADASTRO
                              select e;

                return retorno.ToList();
            }
        }

        public static void Salvar(ProtocAlerta objProtocAlerta)
        {
            new ClasseBaseDao<ProtocAlerta>().Inserir(objProtocAlerta);
        }

        public static void Excluir(ProtocAlerta objProtocAlerta)
        {
            new ClasseBaseDao<ProtocAlerta>().Excluir(objProtocAlerta);
        }

        /// <summary>
        /// The rows are read through this method's context, but each delete goes through a fresh
        /// ClasseBaseDao using the overload without a context argument, unlike
        /// DocsAnexadosBo.ExcluirAllByProtocolo. If no rows match, no delete is made.
        /// </summary>
        public static void ExcluirAllByDespacho(int idDespacho)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var alertas = (from e in context.ProtocAlerta
                               where e.IdDespacho == idDespacho
                               select e).ToList();

                if (alertas.Count > 0)
                {
                    foreach (var alerta in alertas)
                    {
                        new ClasseBaseDao<ProtocAlerta>().Excluir(alerta);
                    }
                }
            }
        }

    }
}
