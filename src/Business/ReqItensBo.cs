/*
 * Static methods for requisition items, which read from two sources: the ReqItens entity for
 * single-item lookup and writes, and ViewReqItens for the other lookups and lists. Each read opens
 * and disposes its own gestaopubEntities context, and each write goes through a new
 * ClasseBaseDao<ReqItens>. Items belong to a requisition through IdReq, which drives both the
 * per-requisition list and the bulk delete.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;
using System.Data.Entity;

namespace Business
{
    public class ReqItensBo
    {
        public static ReqItens getById(int IdReqItens)
        {
            using (gestaopubEntities db = new gestaopubEntities())
            {
                ReqItens obj = db.ReqItens.Where(e => e.IdReqItens == IdReqItens).FirstOrDefault();
                return obj;
            }
        }

        public static ViewReqItens getReqItens(int IdReqItens)
        {
            using (gestaopubEntities db = new gestaopubEntities())
            {
                // Returns the ViewReqItens row for the item, a different type from the ReqItens
                // that getById returns and that Alterar and Excluir take.
                ViewReqItens obj = db.ViewReqItens.Where(e => e.IdReqItens == IdReqItens).FirstOrDefault();
                return obj;
            }
        }

        public static void Alterar(ReqItens objReqItens)
        {
            ClasseBaseDao<ReqItens> objReqItensDao = new ClasseBaseDao<ReqItens>();
            objReqItensDao.Atualizar(objReqItens);
        }

        public static List<ViewReqItens> GetAll()
        {
            ClasseBaseDao<ViewReqItens> objReqItensDao = new ClasseBaseDao<ViewReqItens>();
            List<ViewReqItens> objReqItens = objReqItensDao.GetAll();

            return objReqItens;
        }

        public static List<ViewReqItens> GetAllByReq(int IdReq)
        {
            using (gestaopubEntities db = new gestaopubEntities())
            {
                var query = from e in db.ViewReqItens
                            where e.IdReq == IdReq                            
                            select e;

                return query.ToList();
            }
        }

        public static void Salvar(ReqItens objReqItens)
        {
            // Situacao is set to "A" on every insert, overwriting any value the caller put there.
            objReqItens.Situacao = "A";
            ClasseBaseDao<ReqItens> objReqItensDao = new ClasseBaseDao<ReqItens>();
            objReqItensDao.Inserir(objReqItens);
        }

        public static void Excluir(ReqItens objReqItens)
        {
            ClasseBaseDao<ReqItens> objReqItensDao = new ClasseBaseDao<ReqItens>();
            objReqItensDao.Excluir(objReqItens);
        }

        public static void ExcluirAllByReq(int idReq)
        {
            using(EntityLayer.gestaopubEntities db = new EntityLayer.gestaopubEntities())
            {
                var query = from e in db.ReqItens
                            where e.IdReq == idReq
                            select e;

                // Items are loaded through db, and that context is passed to each Excluir call.
                // With no items for idReq, the method does nothing.
                List<ReqItens> itens = query.ToList();

                if (itens.Count > 0)
                {
                    foreach (ReqItens item in itens)
                    {                   
                        ClasseBaseDao<ReqItens> objReqItensDao = new ClasseBaseDao<ReqItens>();

                        objReqItensDao.Excluir(item, db);
                    }
                }
            }
        }

    }
}
