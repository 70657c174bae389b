/*
 * Entity for one NOTAFISCAL2 line row, plus a computed DescProd that fetches the matching Items
 * description from the database on every read.
 */
namespace EntityLayer
{
    using System;
    using System.Linq;
    
    public class NOTAFISCAL2
    {
        public int IdNotaItem { get; set; }
        public Nullable<int> CodItem { get; set; }
        public Nullable<decimal> Qtde { get; set; }
        public Nullable<decimal> PrcUnit { get; set; }
        public Nullable<decimal> ValorTotal { get; set; }
        public Nullable<int> IdOrdemForn2 { get; set; }
        public Nullable<int> IdNotaFiscal { get; set; }
    
        public virtual NOTAFISCAL NOTAFISCAL { get; set; }
    
        public virtual string DescProd
        {
            get
            {
                string Descricao = null;               
                // This is a lifted comparison, so a null or non-positive CodItem skips the query
                // and the getter returns null.
                if (CodItem > 0)
                {
                    // Opens and disposes its own context on each read, so binding a list of N rows
                    // runs N separate queries.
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
    }
}
