/*
 * Entity class for a header row that owns a set of NOTAFISCAL2 line rows, which link back to it
 * through IdNotaFiscal.
 */
namespace EntityLayer
{
    using System;
    using System.Collections.Generic;
    
    public class NOTAFISCAL
    {
        public NOTAFISCAL()
        {
            // Starts as an empty set so rows can be added to a new instance without a null check.
            this.NOTAFISCAL2 = new HashSet<NOTAFISCAL2>();
        }
    
        public int IdNotaFiscal { get; set; }
        public string NumNF { get; set; }
        public Nullable<System.DateTime> DtEmissao { get; set; }
        public Nullable<int> IdOrdemForn { get; set; }
        public Nullable<int> IdForn { get; set; }
        public Nullable<System.DateTime> DtCadastro { get; set; }
        public Nullable<int> OpCad { get; set; }
    
        public virtual ICollection<NOTAFISCAL2> NOTAFISCAL2 { get; set; }
    }
}
