/*
 * Holds one requested product against a contract, with three computed quantities that feed each
 * other. QtdeSaldo sums QtdeAut over OrdemForn2 lines of active OrdemForn rows for this IdContrato
 * and IdProduto. QtdePendente subtracts that sum from QtContrato, and QtdAprovada caps Qtde at the
 * pending amount. Every QtdeSaldo read opens a new gestaopubEntities context and runs the join.
 */
namespace EntityLayer
{
    using System;
    using System.Linq;
    
    public class ReqContrato
    {
        public virtual decimal QtdeSaldo 
        {
            get { 

                decimal Qtde;
                Qtde = 0;
                // IdContrato is nullable. The lifted comparison is false for null, so both null
                // and non-positive ids skip the query and return 0.
                if (IdContrato > 0)
	            {
                    using (gestaopubEntities dbContext = new gestaopubEntities())
                    {
                        // Only OrdemForn rows with Situacao "AT" count, and the line's CodItem
                        // must equal this IdProduto.
                        var Qry = from of2 in dbContext.OrdemForn2
                            join of in dbContext.OrdemForn on of2.IdOrdemForn equals of.IdOrdemForn
                            where of.IdContrato == this.IdContrato
                                && of2.CodItem == this.IdProduto
                                && of.Situacao == "AT"
                            select new { of2.QtdeAut };
                        // Sum over decimal? skips null QtdeAut values and returns 0 for no rows,
                        // so .Value yields 0 when nothing matches. Example: lines of 10, null and
                        // 15 give 25.
                        Qtde = (from c in Qry.ToList() select c.QtdeAut).Sum().Value;
                    }
	            }

                return Qtde; 
            }
            // Setters on the computed quantities discard the value, so each read recomputes from
            // the database.
            set{}

        }

        //virtual quando usar proxy virtual precisa marcar os campos como virtual
        public virtual decimal QtdAprovada
        {
            get 
            {
                // Example: QtContrato 100 and a saldo of 30 give pending 70, so Qtde 50 returns 50
                // and Qtde 80 returns 70. A null Qtde makes the comparison false, so pending is
                // returned. The else branch reads QtdePendente again, which runs the saldo query a
                // second time.
                decimal qtdePend = this.QtdePendente;
                if (qtdePend > this.Qtde)   
                    return (decimal)this.Qtde;
                else
                    return this.QtdePendente;
            }
            set { }
        }

        public virtual decimal QtdePendente
        {
            // Convert.ToDecimal maps a null QtContrato to 0. With no contracted quantity and a
            // saldo of 30, the result is -30.
            get { return Convert.ToDecimal(this.QtContrato)  - Convert.ToDecimal(this.QtdeSaldo); }
            set { }
        }

        public int IdReq { get; set; }
        public int IdReqItens { get; set; }
        public int IdProduto { get; set; }
        public string Descricao { get; set; }
        public string CodUnd { get; set; }
        public string Complemento { get; set; }
        public Nullable<decimal> Qtde { get; set; }
        public Nullable<int> IdContrato { get; set; }
        public string NumContrato { get; set; }
        public Nullable<decimal> QtContrato { get; set; }
        public string marca { get; set; }
        public Nullable<decimal> PrcUnit { get; set; }
        public string Situacao { get; set; }
        public Nullable<int> IdContratoItems { get; set; }
        public Nullable<int> IDSETORPREF { get; set; }
        public Nullable<int> CodPrefeitura { get; set; }
    }
}
