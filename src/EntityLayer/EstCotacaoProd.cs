/*
 * Lists one product line of an EstCotacao, with optional Ordem and Qtd. It can be linked to a
 * ReqItens row through the nullable IdReqItens.
 */
namespace EntityLayer
{

    public class EstCotacaoProd
    {
        public int IdCotacaoProd { get; set; }
        public int IdCotacao { get; set; }
        public int? Ordem { get; set; }
        public int IdProduto { get; set; }
        public decimal? Qtd { get; set; }
        public string IdUnidade { get; set; }
        public string marca { get; set; }
        public int? IdReqItens { get; set; }

        public virtual EstEstoque EstEstoque { get; set; }
        public virtual ReqItens ReqItens { get; set; }
        public virtual EstCotacao EstCotacao { get; set; }
    }
}
