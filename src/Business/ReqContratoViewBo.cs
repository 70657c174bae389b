/*
 * Reads the ReqContrato view for a requisition and decides which of its products and contracts are
 * usable today. GetAllByReqSemCont and GetContratosByReq apply the same test to a contract: the
 * caller's prefeitura, today between DtIni and DtFim, and either no sector restriction or the
 * requisition's sector. The first method also rejects a contract whose item has nothing pending.
 * Contract, contract item, requisition and catalog records are fetched through ContratoBo,
 * ContratoItemsBo, RequisicaoBo and ItemsBo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity.Core.Objects;
using EntityLayer;
using Business;

namespace Business
{
    public class ReqContratoViewBo
    {

        public static ReqContrato getReqItem(int IdReqItem)
        {
            ReqContrato wresult;
            using (gestaopubEntities context = new gestaopubEntities())
            {
                // Returns null when no row has this IdReqItens, and the first match when several
                // do.
                wresult = context.ReqContrato.Where(e => e.IdReqItens == IdReqItem).FirstOrDefault();
            }
            return wresult;
        }

        public static List<ReqContrato> GetAllByReq(int IdReq)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var result = context.ReqContrato.Where(e => e.IdReq == IdReq);
                return result.ToList();
            }
        }

        public static List<ReqContrato> GetAllByReqCont(int IdReq, int  sNumContrato)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                // Only active rows (Situacao "A") are returned, while GetAllByReq returns every
                // row of the requisition.
                var result = context.ReqContrato.Where(e => e.IdReq == IdReq && e.IdContrato == sNumContrato && e.Situacao == "A");

                return result.ToList();
            }
        }

        /// <summary>
        /// Builds the list of products in a requisition that no usable contract covers. Example:
        /// product 10 has no contract row and product 20's contract ended yesterday, so the result
        /// holds a new row for 10 followed by the stored row for 20.
        /// </summary>
        public static List<ReqContrato> GetAllByReqSemCont(int IdReq, int CodPrefeitura)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                #region variaveis
                List<ReqContrato> lstReqCont = new List<ReqContrato>();
                // Both lists are loaded up front so the loops below work in memory, and only
                // active items and contract rows take part.
                var lstReqItens = context.ReqItens.Where(e => e.IdReq == IdReq && e.Situacao == "A").ToList();
                var lstReqContratoAtivos = context.ReqContrato.Where(e => e.IdReq == IdReq && e.CodPrefeitura == CodPrefeitura && e.Situacao == "A").ToList();
                var oReq = RequisicaoBo.getRequisicao(IdReq);
                bool wGravaProdutoSemContrato = false;
                #endregion

                #region insere produtos sem contrato
                foreach (ReqItens oreqitens in lstReqItens)
                {
                    // Matched by product only, so any active contract row for the product, valid
                    // or not, keeps it out of this first pass and leaves the decision to the
                    // second loop.
                    var lstreqCont = lstReqContratoAtivos.Find(x => (x.IdProduto == oreqitens.IdProduto));
                    if (lstreqCont == null)
                    {
                        var oitem = ItemsBo.getItems(oreqitens.IdProduto);
                        ReqContrato oReqCont = new ReqContrato();
                        oReqCont.IdReq = oreqitens.IdReq;
                        oReqCont.IdReqItens = oreqitens.IdReqItens;
                        oReqCont.IdProduto = oreqitens.IdProduto;
                        // Description, complement and unit come from the catalog item, while
                        // quantity and status come from the requisition item.
                        oReqCont.Descricao = oitem.Descricao;
                        oReqCont.Complemento = oitem.Complemento;
                        oReqCont.CodUnd = oitem.CodUnd;
                        oReqCont.Qtde = oreqitens.Qtde;
                        oReqCont.Situacao = oreqitens.Situacao;
                        lstReqCont.Add(oReqCont);
                    }
                }
                #endregion

                #region valida produto No Contrato
                foreach (ReqContrato oreqCont in lstReqContratoAtivos)
                {
                    // A row without a contract, or with a contract from another prefeitura or
                    // outside its date range, always sets the flag.
                    if (oreqCont.IdContrato != null)
                    {
                        var oContrato = ContratoBo.getContrato((int)oreqCont.IdContrato);
                        if ((oContrato.CodPrefeitura == CodPrefeitura) &&
                            (DateTime.Today >= oContrato.DtIni) && (DateTime.Today <= oContrato.DtFim))
                        {
                            if ((oContrato.IDSETORPREF == null) || (oContrato.IDSETORPREF == oReq.IDSETORPREF))
                            {
                                var oContratoItems = ContratoItemsBo.getContratoItems((int)oreqCont.IdContratoItems);
                                // Even when the contract suits this sector, the product counts as
                                // uncovered if its contract item has a QtdePendente of 0.
                                if (oContratoItems.QtdePendente == 0)
                                {
                                    wGravaProdutoSemContrato = true;
                                }
                            }
                            else if (oContrato.IDSETORPREF != null)
                            {
                                // Reached only when the contract is restricted to a sector other
                                // than the requisition's.
                                if (oContrato.IDSETORPREF != oReq.IDSETORPREF)
                                {
                                    wGravaProdutoSemContrato = true;
                                }
                            }
                        }
                        else
                        {
                            wGravaProdutoSemContrato = true;
                        }
                    }
                    else
                    {
                        wGravaProdutoSemContrato = true;
                    }
                    #region grava produto sem contrato
                    // A product is added once; the flag is reset after each contract row.
                    if (wGravaProdutoSemContrato)
                    {
                        var lstreqCont = lstReqCont.Find(x => (x.IdProduto == oreqCont.IdProduto));
                        if (lstreqCont == null)
                        {
                            lstReqCont.Add(oreqCont);
                        }
                    }
                    wGravaProdutoSemContrato = false;
                    #endregion

                }
                #endregion

                return lstReqCont;
            }
        }

        /// <summary>
        /// Lists the distinct contract ids used by a requisition's active rows, keeping only
        /// contracts usable today for the given prefeitura and sector. A single null entry stands
        /// for items without a usable contract. It is added when any row has no contract, when any
        /// contract is rejected, or when none passes.
        /// </summary>
        public static List<int?> GetContratosByReq(int IdReq, int idsetorpref,int CodPrefeitura)
        {
            List<int?> wLstContratos = new List<int?>();
            bool wZeraContrato = false;
            using (gestaopubEntities context = new gestaopubEntities())
            {
                // Each id appears once, so each contract is looked up only once however many rows
                // share it.
                var result = context.ReqContrato.Where(e => e.IdReq == IdReq && e.Situacao == "A").OrderBy(e => e.IdContrato).Select(e => e.IdContrato).Distinct();
                var ListaContratos = result.ToList();
                foreach (var item in ListaContratos)
                {
                    if (item != null)
                    {
                        var oContrato = ContratoBo.getContrato((int)item);
                        if ((oContrato.CodPrefeitura == CodPrefeitura) && 
                            (DateTime.Today >= oContrato.DtIni) && (DateTime.Today <= oContrato.DtFim))
                        {
                            if ((oContrato.IDSETORPREF == null) || (oContrato.IDSETORPREF == idsetorpref))
                            {
                                wLstContratos.Add(item);
                            }
                            else
                            {
                                wZeraContrato = true;
                            }
                        }
                        else
                        {
                            wZeraContrato = true;
                        }
                        
                    }
                    else
                    {
                        wZeraContrato = true;
                    }
                }
                // With nothing kept, the result is still one null entry, e.g. no active rows gives
                // [null].
                if (wLstContratos.Count() == 0) wZeraContrato = true;
                if (wZeraContrato)
                {
                    wLstContratos.Add(null);
                }
                // Sorting puts null first: contracts null, 5 and 7 with 7 expired give [null, 5].
                wLstContratos = wLstContratos.OrderBy(p => p).ToList();
                return wLstContratos;

            }

        }
    }
}
