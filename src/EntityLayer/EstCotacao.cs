/*
 * Holds one cotacao record with its product lines and supplier entries, which the constructor
 * starts as empty sets. The computed Solicitante property goes past these collections to the
 * database, joining Requisicao to SETORPREF through CodRequisicao on every read.
 */
namespace EntityLayer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    
    public class EstCotacao
    {
        public EstCotacao()
        {
            // Both collections start empty so callers can add lines at once without a null check.
            // The public setters still allow them to be replaced.
            this.EstCotacaoProd = new HashSet<EstCotacaoProd>();
            this.EstCotacaoForn = new HashSet<EstCotacaoForn>();
        }
    
        public int IdCotacao { get; set; }
        public int IdEmpresa { get; set; }
        public Nullable<int> CodCotacao { get; set; }
        public Nullable<System.DateTime> DtEmissao { get; set; }
        public Nullable<int> OpCad { get; set; }
        public string Situacao { get; set; }
        public Nullable<int> CodSol { get; set; }
        public string Urgente { get; set; }
        public Nullable<int> IDFILIAL { get; set; }
        public Nullable<int> CodRequisicao { get; set; }
        public string TipoPreco { get; set; }
        public string PrazoEnt { get; set; }
    
        public virtual ICollection<EstCotacaoProd> EstCotacaoProd { get; set; }
        public virtual ICollection<EstCotacaoForn> EstCotacaoForn { get; set; }
        /// <summary>
        /// Computed on each get. The empty setter drops any assigned value, so binding or copying
        /// code can write to it with no effect.
        /// </summary>
        public virtual String Solicitante
        {
            get
            {
                String retorno = " ";

                if (CodRequisicao != null)
                {
                    using (var context = new gestaopubEntities())
                    {

                        var query = from r in context.Requisicao
                                    join e in context.SETORPREF on r.IDSETORPREF equals e.IDSETORPREF

                                    where r.IdReq == CodRequisicao
                                    select e.DESCRICAO;

                        // Returns the first matching DESCRICAO, or null when no row matches. A
                        // null CodRequisicao instead gives a single space.
                        return query.FirstOrDefault();
                    }

                }
                else
                {
                    return retorno;
                }

                

            }
            set { }
        }
    }
}
