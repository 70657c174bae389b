using System.Collections.Generic;
using System.Data;
using EntityLayer;
using System.Linq;

namespace Business
{
    /// <summary>
    /// All methods are static and keep no state; each call opens its own context or data-access
    /// object.
    /// </summary>
    public class ProtocSigiloBo
    {
        /// <summary>
        /// Metodo para retornar um registro conforme parametros
        /// </summary>
        public static EntityLayer.ProtocSigilo getProtocSigilo(int IdProtocSigilo)
        {
            using (var bd = new EntityLayer.gestaopubEntities())
            {
                // Returns null when no record has this id; the entity is returned after its
                // context is disposed, so navigation properties not already loaded cannot be read
                // from it.
                var obj = bd.ProtocSigilo.Where(e => e.IdProtocSigilo == IdProtocSigilo).FirstOrDefault();
                return obj;
            }

        }

        /// <summary>
        /// Método para atualizar um objeto da entidade
        /// </summary>
        /// <returns>Nothing.</returns>
        public static void Alterar(EntityLayer.ProtocSigilo objProtocSigilo)
        {
            ClasseBaseDao<EntityLayer.ProtocSigilo> objProtocSigiloDAO = new
                                                          ClasseBaseDao<EntityLayer.ProtocSigilo>();
            objProtocSigiloDAO.Atualizar(objProtocSigilo);
        }

        /// <summary>
        /// Método GetAll para retornar todos os registros do banco.
        /// </summary>
        /// <returns>Lista de ProtocSigilo</returns>
        public static List<EntityLayer.ProtocSigilo> GetAll()
        {
            ClasseBaseDao<EntityLayer.ProtocSigilo> objProtocSigiloDAO = new
                                                          ClasseBaseDao<EntityLayer.ProtocSigilo>();
            return objProtocSigiloDAO.GetAll();
        }

        /// <summary>
        /// Método para retornar todos os registros de um Protocolo.
        /// </summary>
        /// <returns>Lista de ProtocSigilo</returns>
        public static List<EntityLayer.ProtocSigilo> GetAllByProtocolo(int IdProtocolo)
        {
            using (var bd = new EntityLayer.gestaopubEntities())
            {
                // Ordered oldest first by DtCadastro; an unknown protocol gives an empty list, not
                // null.
                var obj = bd.ProtocSigilo.Where(e => e.IdProtocolo == IdProtocolo).OrderBy(e => e.DtCadastro);
                // ToList runs the query inside the using block; returning the query itself would
                // fail once the context is disposed.
                return obj.ToList();
            }
        }

        /// <summary>
        /// Método para retornar o ultimo registro Protocolo.
        /// </summary>
        /// <returns>Ultimo ProtocSigilo</returns>
        public static EntityLayer.ProtocSigilo GetLast(int IdProtocolo)
        {
            using (var bd = new EntityLayer.gestaopubEntities())
            {
                // When several records share the same DtCadastro, which one comes back as the
                // latest is not fixed by this query.
                var obj = bd.ProtocSigilo.Where(e => e.IdProtocolo == IdProtocolo).OrderByDescending(e => e.DtCadastro).FirstOrDefault();
                return obj;
            }
        } 

        /// <summary>
        /// Método Salvar para inserir um objeto no banco de dados.
        /// </summary>
        /// <returns>Nothing.</returns>
        public static void Salvar(EntityLayer.ProtocSigilo objProtocSigilo)
        {
            ClasseBaseDao<EntityLayer.ProtocSigilo> objProtocSigiloDAO = new
                                                          ClasseBaseDao<EntityLayer.ProtocSigilo>();
            objProtocSigiloDAO.Inserir(objProtocSigilo);
        }

        /// <summary>
        /// Método Salvar para inserir um objeto no banco de dados.
        /// </summary>
        /// <returns>Nothing.</returns>
        public static void SalvarIO(EntityLayer.ProtocSigilo objProtocSigilo)
        {
            // Same insert as Salvar; both go through ClasseBaseDao.Inserir.
            ClasseBaseDao<EntityLayer.ProtocSigilo> objProtocSigiloDAO = new
                                                          ClasseBaseDao<EntityLayer.ProtocSigilo>();
            objProtocSigiloDAO.Inserir(objProtocSigilo);
        }

        public static void Excluir(EntityLayer.ProtocSigilo objProtocSigilo)
        {
            ClasseBaseDao<EntityLayer.ProtocSigilo> objProtocSigiloDAO = new ClasseBaseDao<EntityLayer.ProtocSigilo>();
            objProtocSigiloDAO.Excluir(objProtocSigilo);
        }

        public static void ExcluirAllByReq(int idProtocSigilo)
        {
            // Entities are loaded in this context but each is deleted through a separate
            // data-access object, so the deletion does not go through this context's tracking.
            using (var bd = new EntityLayer.gestaopubEntities())
            {
                // Filters on IdProtocSigilo, not IdProtocolo, so despite the method name this
                // matches at most the records sharing that one id.
                List<EntityLayer.ProtocSigilo> responsavelList = bd.ProtocSigilo.Where(e => e.IdProtocSigilo == idProtocSigilo).ToList();

                if (responsavelList.Count > 0)
                {
                    foreach (EntityLayer.ProtocSigilo obj in responsavelList)
                    {
                        ClasseBaseDao<EntityLayer.ProtocSigilo> objProtocSigiloDAO = new ClasseBaseDao<EntityLayer.ProtocSigilo>();
                        objProtocSigiloDAO.Excluir(obj);
                    }
                }
            }
        }
    }
}
