/*
 * Represents one supplier's entry in a cotacao, tying IdCotacao to IDFORN and carrying that
 * supplier's terms, freight and the price rows in EstCotacaoPreco. NomeForn looks up the
 * supplier's NOME in the database on every read instead of using the FORNECEDOR navigation
 * property.
 */
namespace EntityLayer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    
    public class EstCotacaoForn
    {
        public EstCotacaoForn()
        {
            this.EstCotacaoPreco = new HashSet<EstCotacaoPreco>();
        }
    
        public int IdCotacaoForn { get; set; }
        public int IDFORN { get; set; }
        /// <summary>
        /// Six separate nullable slots hold the Prazo values, and nothing in this class orders or
        /// checks them.
        /// </summary>
        public Nullable<int> Prazo1 { get; set; }
        public Nullable<int> Prazo2 { get; set; }
        public Nullable<int> Prazo3 { get; set; }
        public Nullable<int> Prazo4 { get; set; }
        public Nullable<int> Prazo5 { get; set; }
        public Nullable<int> Prazo6 { get; set; }
        public Nullable<decimal> VlrFrete { get; set; }
        public Nullable<decimal> VlrDifIcms { get; set; }
        public string PrazoEnt { get; set; }
        public string FreteCF { get; set; }
        public int IdCotacao { get; set; }
        public string validade { get; set; }
        public string responsavel { get; set; }
        public string Status { get; set; }
        public string PrazoPagto { get; set; }
    
        public virtual ICollection<EstCotacaoPreco> EstCotacaoPreco { get; set; }
        public virtual FORNECEDOR FORNECEDOR { get; set; }
        public virtual EstCotacao EstCotacao { get; set; }

       


        public virtual String NomeForn
        {

            get
            {

                string retorno = " ";

                // IDFORN is a non-nullable int, so zero (the default for a new instance) and
                // negatives skip the query and yield a single space.
                if (IDFORN > 0)
                {
                    using (var context = new gestaopubEntities())
                    {
                        // FirstOrDefault gives null when no FORNECEDOR has this IDFORN, so callers
                        // may see null, a space or a name.
                        var query = context.FORNECEDOR.Where(e => e.IDFORN == IDFORN).Select(e => e.NOME).FirstOrDefault();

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
