/*
 * Entity for one OrdemForn2 item row, with navigations to its header, product, requisition item
 * and contract item. DescProd and DescComp fill in text from the Items table by CodItem, and each
 * opens its own context on every read. They do not go through the Items navigation, which the
 * context, with lazy loading off, fills only when it is loaded explicitly.
 */
namespace EntityLayer
{
    using System;
    using System.Linq;
    
    public class OrdemForn2
    {
        public int IdOrdemForn2 { get; set; }
        public int IdOrdemForn { get; set; }
        public Nullable<int> CodItem { get; set; }
        public Nullable<decimal> Qtde { get; set; }
        public Nullable<decimal> PrcUnit { get; set; }
        public Nullable<decimal> ValorTotal { get; set; }
        public string marca { get; set; }
        public Nullable<int> IdReqItens { get; set; }
        public Nullable<decimal> QtdeAut { get; set; }
        public string Complemento { get; set; }
        public string Item { get; set; }
        public string Apresenta { get; set; }
        public Nullable<int> IdContratoItems { get; set; }
    
        public virtual ContratoItems ContratoItems { get; set; }
        public virtual Items Items { get; set; }
        public virtual OrdemForn OrdemForn { get; set; }
        public virtual ReqItens ReqItens { get; set; }
    
        public virtual string DescProd
        {
            get
            {
                string Descricao = null;
                // A null or non-positive CodItem returns null without a query, and a code with no
                // Items row also yields null through FirstOrDefault.
                if (CodItem > 0)
                {
                    using (var Context = new gestaopubEntities())
                    {
                        var desc = Context.Items
                                .Where(e => (e.CodItem == this.CodItem))
                                .Select(e => e.Descricao)
                                .FirstOrDefault();
                        Descricao = desc;
                    }
                }                
                return Descricao;
            }
            set { }
        }

        public virtual string DescComp
        {
            get
            {
                string Descricao = null;
                // Unlike DescProd, this checks only HasValue, so a CodItem of 0 still runs the
                // query.
                if (CodItem.HasValue)
                {
                    // A stored Complemento takes precedence, and Items.Complemento is used only
                    // when it is null; for example, Complemento null with CodItem 5 returns the
                    // Complemento of Items row 5.
                    if (this.Complemento == null)
                    {
                        using (var Context = new gestaopubEntities())
                        {
                            var desc = Context.Items
                                    .Where(e => (e.CodItem == this.CodItem))
                                    .Select(e => e.Complemento)
                                    .FirstOrDefault();
                            Descricao = desc;
                        }
                    }
                    else
                    {
                        Descricao = Complemento;
                    }
                }
                return Descricao;
            }
            // Like the DescProd setter, this ignores assignment, and the value is always derived
            // on read.
            set { }
        }
    }
}
