/*
 * Stores a supplier's unit price and MARCA for one product within an EstCotacaoForn entry.
 * DescProd fetches the product's Descricao from EstEstoque by IdProduto, opening a new context on
 * each read.
 */
namespace EntityLayer
{
    using System;
    using System.Linq;
    
    public class EstCotacaoPreco
    {
        public int IdCotacaoFornProd { get; set; }
        public int IdCotacaoForn { get; set; }
        public int IdProduto { get; set; }
        public Nullable<decimal> VLRUNIT { get; set; }
        public string MARCA { get; set; }
    
        public virtual EstEstoque EstEstoque { get; set; }
        public virtual EstCotacaoForn EstCotacaoForn { get; set; }


        public virtual String DescProd
        {

            get
            {

                string retorno = " ";

                // An IdProduto of zero or below returns a single space without querying. An id
                // with no matching product returns null.
                if (IdProduto > 0)
                {
                    using (var context = new gestaopubEntities())
                    {
                        var query = context.EstEstoque.Where(e => e.IdProduto == IdProduto).Select(e => e.Descricao).FirstOrDefault();

                        return query;
                    }
                }
                else
                {

                    return retorno;
                }


            }
            set
            {

            }
        }

    }
}
