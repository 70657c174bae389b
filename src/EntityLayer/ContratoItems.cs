/*
 * Entity for one contract line, holding an item code or free-text Item, quantity, unit price and
 * brand, with computed delivered and pending quantities and a product description. QtdeAtd and
 * DescProd query the database through their own context on every read, and QtdePendente reads
 * QtdeAtd. Binding a list of lines therefore runs these queries once per line and property. All
 * three setters discard any value.
 */
namespace EntityLayer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Business;
    
    public partial class ContratoItems
    {
        public ContratoItems()
        {
            this.OrdemForn2 = new HashSet<OrdemForn2>();
        }
    
        public int IdContratoItems { get; set; }
        public Nullable<int> CodItem { get; set; }
        public int IdContrato { get; set; }
        public Nullable<decimal> Qtde { get; set; }
        public Nullable<decimal> PrcUnit { get; set; }
        public string marca { get; set; }
        public string Complemento { get; set; }
        public Nullable<int> ItemLote { get; set; }
        public string Item { get; set; }
        public string Apresenta { get; set; }
    
        public virtual Contrato Contrato { get; set; }
        public virtual Items Items { get; set; }
        public virtual ICollection<OrdemForn2> OrdemForn2 { get; set; }



        public virtual decimal QtdeAtd
        {
             get
            {
                 decimal QtdeAtd = 0;

                 // A line without a positive contract id reports 0 and skips the query.
                 if (IdContrato>0)
                 {

                     using (gestaopubEntities db = new gestaopubEntities())
                     {
                         // Joins order lines to their headers so that the header's contract and
                         // status can filter them; only headers with Situacao "AT" count.
                         var ordens = db.OrdemForn2.Join(db.OrdemForn,
                          of2 => of2.IdOrdemForn, of => of.IdOrdemForn,
                          (of2, of) => new { of2, of }
                          )
                          .Where(h => h.of.IdContrato == IdContrato && h.of2.CodItem == CodItem && h.of.Situacao == "AT")
                          .Select(p => new {p.of2.QtdeAut });
                         // The rows are fetched with ToList and then summed in memory.
                         QtdeAtd = (decimal)ordens.ToList().Sum(c => c.QtdeAut);
                     }
                 }
                 return QtdeAtd;
            }
            set { }
        }

        public virtual decimal QtdePendente
        {
            get
            {
                
                // Qtde.Value throws InvalidOperationException when Qtde is null; Qtde 100 with 30
                // delivered gives 70.
                return (this.Qtde.Value - this.QtdeAtd);
                
            }
            set { }
        }

        public virtual string DescProd
        {
            get
            {
                string retorno = "";
                // A null CodItem compares as false, so the free-text Item is returned.
                if (CodItem>0)
                {
                    var it = new ClasseBaseDao<Items>();
                    // GetByID uses Single, so exactly one Items row must carry this code.
                    Items first = it.GetByID("CodItem", Convert.ToInt32(CodItem));
                    retorno = first.Descricao;
                }
                else{
                    retorno = Item;
                }

                return retorno;
                
            }
            set { }
        }



    }
}
