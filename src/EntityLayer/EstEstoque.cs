/*
 * Describes a stock product keyed by IdProduto, holding its pricing, tax, stock-limit and physical
 * data. It links to the cotacao price rows, cotacao product lines and ReqItens that refer to it.
 * Other entities reach it by IdProduto, and EstCotacaoPreco.DescProd queries its Descricao
 * directly.
 */
namespace EntityLayer
{
    using System;
    using System.Collections.Generic;
    
    public class EstEstoque
    {
        public EstEstoque()
        {
            // The three collections start empty so a new product can take related rows without
            // null checks. The public setters allow them to be replaced.
            this.EstCotacaoPreco = new HashSet<EstCotacaoPreco>();
            this.EstCotacaoProd = new HashSet<EstCotacaoProd>();
            this.ReqItens = new HashSet<ReqItens>();
        }
    
        /// <summary>
        /// EstCotacaoPreco and EstCotacaoProd store this value in their own IdProduto to refer to
        /// this product.
        /// </summary>
        public int IdProduto { get; set; }
        public Nullable<int> IdEmpresa { get; set; }
        public Nullable<int> CodProduto { get; set; }
        /// <summary>
        /// EstCotacaoPreco.DescProd returns this value, so a null here reaches that property's
        /// callers as null.
        /// </summary>
        public string Descricao { get; set; }
        public string IdUnidade { get; set; }
        public string RefForn { get; set; }
        public string TipoProd { get; set; }
        /// <summary>
        /// IdGrupo is nullable and has no navigation property in this class, so callers must do any
        /// group lookup themselves.
        /// </summary>
        public Nullable<int> IdGrupo { get; set; }
        public Nullable<decimal> CustoUnit { get; set; }
        public Nullable<decimal> Comissao { get; set; }
        public string EmPromocao { get; set; }
        public Nullable<decimal> EstMaximo { get; set; }
        public Nullable<decimal> EstMinimo { get; set; }
        public Nullable<decimal> PreVenda { get; set; }
        public Nullable<decimal> PreBalcao { get; set; }
        public Nullable<decimal> Limite { get; set; }
        public Nullable<decimal> IcmsFonte { get; set; }
        public Nullable<decimal> IcmsNormal { get; set; }
        public Nullable<decimal> IcmsSubst { get; set; }
        public Nullable<decimal> IPI { get; set; }
        public string Situacao { get; set; }
        public string Texto { get; set; }
        public string ImprimeLista { get; set; }
        public string CodBarra { get; set; }
        /// <summary>
        /// DtCadastro is kept as a string, unlike the Nullable&lt;DateTime&gt; dates on FORNECEDOR
        /// and Items. Comparing or sorting it therefore follows text rules.
        /// </summary>
        public string DtCadastro { get; set; }
        public Nullable<int> OpCad { get; set; }
        public Nullable<decimal> Markup { get; set; }
        public string AltPreVenda { get; set; }
        public Nullable<decimal> ISS { get; set; }
        public string Local { get; set; }
        public string Aplicacao { get; set; }
        public Nullable<decimal> Peso { get; set; }
        public Nullable<decimal> Dim1 { get; set; }
        public Nullable<decimal> Dim2 { get; set; }
        public Nullable<decimal> Dim3 { get; set; }
        public Nullable<decimal> PIS { get; set; }
        public Nullable<decimal> COFINS { get; set; }
        public string Foto { get; set; }
        public Nullable<decimal> CustoMedio { get; set; }
        public string Indexado { get; set; }
        public Nullable<decimal> CustoUS { get; set; }
        public Nullable<decimal> PreUS { get; set; }
        public Nullable<decimal> CustoBasico { get; set; }
        public string Tipo { get; set; }
        public Nullable<decimal> PrecoTabela { get; set; }
        public string ECFTributo { get; set; }
        public string Fraciona { get; set; }
        public Nullable<decimal> CustoContab { get; set; }
        public string CODNCM { get; set; }
        public string ControlaLote { get; set; }
    
        public virtual ICollection<EstCotacaoPreco> EstCotacaoPreco { get; set; }
        public virtual ICollection<EstCotacaoProd> EstCotacaoProd { get; set; }
        public virtual ICollection<ReqItens> ReqItens { get; set; }
    }
}
