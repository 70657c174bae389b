namespace EntityLayer
{
    using System;
    
    /// <summary>
    /// Flat row holding a ReqItens line's ids, quantity and product, with DescProd, DescComp and
    /// CodUnd as plain strings. It has no navigation properties or lookups of its own.
    /// </summary>
    public class ReqItensRel
    {
        public int IdReq { get; set; }
        public int IdReqItens { get; set; }
        public Nullable<decimal> Qtde { get; set; }
        public int IdProduto { get; set; }
        public string DescProd { get; set; }
        public string DescComp { get; set; }
        public string CodUnd { get; set; }
    }
}
