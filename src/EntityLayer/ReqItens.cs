/*
 * Holds one ReqItens line of a Requisicao: a product id, a quantity and optional links by
 * IdOrdemForn2, IdContratoItem and IdCotacaoProd. DescItem, CompItem and UnidItem fetch text from
 * the Items object that Business.ItemsBo.getItems returns for IdProduto. Their setters discard the
 * value, so each read calls getItems again.
 */
namespace EntityLayer
{
    using System;
    using System.Collections.Generic;
    
    public class ReqItens
    {
        public virtual string DescItem
        {
            get
            {
                // Each of the three properties calls getItems on its own, so reading all three
                // means three lookups for the same IdProduto.
                Items it = Business.ItemsBo.getItems(this.IdProduto);
                return it.Descricao;
            }
            set { }
        }

        public virtual string CompItem
        {
            get
            {
                string Text = null;
                // Only a null Complemento falls back to the item's own text. An empty string on
                // this line is returned as it is.
                if (this.Complemento == null )
                {
                    Items it = Business.ItemsBo.getItems(this.IdProduto);
                    Text = it.Complemento;
                }
                else
                {
                    Text = this.Complemento;
                }
                return Text;
            }
            set { }
        }

        public virtual string UnidItem
        {
            get
            {
                Items it = Business.ItemsBo.getItems(this.IdProduto);
                return it.CodUnd;
            }
            set { }
        }

        /// <summary>
        /// EstCotacaoProd and OrdemForn2 start as empty sets, never null.
        /// </summary>
        public ReqItens()
        {
            this.EstCotacaoProd = new HashSet<EstCotacaoProd>();
            this.OrdemForn2 = new HashSet<OrdemForn2>();
        }

        public int IdReqItens { get; set; }
        public Nullable<decimal> Qtde { get; set; }
        public int IdProduto { get; set; }
        public int IdReq { get; set; }
        public Nullable<int> IdOrdemForn2 { get; set; }
        public Nullable<int> IdContratoItem { get; set; }
        public Nullable<int> IdCotacaoProd { get; set; }
        public string Situacao { get; set; }
        public string Complemento { get; set; }
    
        public virtual ICollection<EstCotacaoProd> EstCotacaoProd { get; set; }
        public virtual EstEstoque EstEstoque { get; set; }
        public virtual Requisicao Requisicao { get; set; }
        public virtual ICollection<OrdemForn2> OrdemForn2 { get; set; }
    }
}
