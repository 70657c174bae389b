/*
 * Runs the spSelectContratoItems procedure through a gestaopubEntities context with the five given
 * arguments, and copies its rows into a list before the context is disposed.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

using System.Linq.Expressions;

namespace Business
{
    public class spContratoItemsBo
    {
        public static List<spSelectContratoItems_Result> GetAllSpItems(int CodPrefeitura, int CodContrato, int CodProd, int CodForn, string SoComSaldo)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var retorno = context.spSelectContratoItems(CodPrefeitura, CodContrato, CodProd, CodForn, SoComSaldo);
                return retorno.ToList<spSelectContratoItems_Result>();
            }
        }
    }
}
