/*
 * ViewReqItens is a flat row for one requisition item. It holds the requested quantity Qtde and
 * the balance QtdeSaldo, both nullable, along with product and item description fields. A second
 * partial part of the class derives the pending and approved quantities and a fallback complement
 * from these.
 */
namespace EntityLayer
{
    using System;

    public partial class ViewReqItens
    {
        public int IdReqItens { get; set; }
        /// <summary>
        /// Nullable. The derived quantities treat null as 0 through Convert.ToDecimal.
        /// </summary>
        public Nullable<decimal> Qtde { get; set; }
        public int IdProduto { get; set; }
        public int IdReq { get; set; }
        public Nullable<int> IdOrdemForn2 { get; set; }
        public Nullable<int> IdContratoItem { get; set; }
        public Nullable<int> IdCotacaoProd { get; set; }
        public string Situacao { get; set; }
        /// <summary>
        /// CompItem uses this when it is not null. Otherwise CompItem falls back to the product's
        /// Complemento.
        /// </summary>
        public string Complemento { get; set; }
        public string DescItem { get; set; }
        public string DescComp { get; set; }
        public string UnidItem { get; set; }
        public Nullable<decimal> QtdeSaldo { get; set; }
    }
}
