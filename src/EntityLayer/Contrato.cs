/*
 * Entity for a contract with dates, status and a required IDFORN key, plus two computed values
 * whose setters discard input. NomeForn reads through the FORNECEDOR navigation property.
 * ValorTotal opens its own context and sums the contract's item rows in the database on every
 * read.
 */
namespace EntityLayer
{
    using Business;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    
    public partial class Contrato
    {
        public Contrato()
        {
            this.ContratoItems = new HashSet<ContratoItems>();
        }
    
        public int IdContrato { get; set; }
        public Nullable<int> CodPrefeitura { get; set; }
        public Nullable<System.DateTime> DtEmissao { get; set; }
        public Nullable<System.DateTime> DtIni { get; set; }
        public Nullable<System.DateTime> DtFim { get; set; }
        public string Situacao { get; set; }
        public string NumContrato { get; set; }
        public int IDFORN { get; set; }
        public string SRC { get; set; }
        public Nullable<int> IDSETORPREF { get; set; }
    
        public virtual FORNECEDOR FORNECEDOR { get; set; }
        public virtual SETORPREF SETORPREF { get; set; }
        public virtual ICollection<ContratoItems> ContratoItems { get; set; }



        public virtual string NomeForn
        {
            get
            {
                // Throws NullReferenceException when FORNECEDOR is null.
                return FORNECEDOR.NOME;
            }
            set
            { }
        }

        public virtual decimal ValorTotal
        {
            get
            {
                decimal ValorTotal = 0;
                
                using (gestaopubEntities db = new gestaopubEntities())
                {
                    // The sum runs in SQL, where a row with either nullable factor null adds
                    // nothing; items 10 × 2.5 and 3 × 4 give 37.
                    var retorno = db.ContratoItems.Where(ci => ci.IdContrato == IdContrato).Select(ci => ci.PrcUnit * ci.Qtde).Sum();
                    // With no matching rows the nullable sum is null, and Convert.ToDecimal turns
                    // that into 0.
                    ValorTotal = Convert.ToDecimal(retorno);
                }
                return ValorTotal;
            }
            set
            {
            }

        }

    }
}
