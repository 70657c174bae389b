/*
 * Reads rows of the ReqItensRel view, either one row by IdReqItens or all rows of a requisition
 * ordered by DescProd, calling ToList before each context is disposed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity.Core.Objects;
using EntityLayer;
using Business;

namespace Business
{
    public class ReqItensRelViewBo
    {

        public static ReqItensRel getReqItem(int IdReqItem)
        {
            ReqItensRel wresult;
            using (gestaopubEntities context = new gestaopubEntities())
            {
                // Returns null when no row has this IdReqItens.
                wresult = context.ReqItensRel.Where(e => e.IdReqItens == IdReqItem).FirstOrDefault();
            }
            return wresult;
        }

        public static List<ReqItensRel> GetAllByReq(int IdReq)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var result = context.ReqItensRel.Where(e => e.IdReq == IdReq).OrderBy(e => e.DescProd);
                return result.ToList();
            }
        }

      }
}
