/*
 * Ties one Negativa to one FORNECEDOR by IdNegativa and IDFORN, with an optional DtVcto. Both keys
 * are non-nullable ints.
 */
namespace EntityLayer
{
    using System;
    
    public class FORNDOC
    {
        public int IdFornDoc { get; set; }
        public int IdNegativa { get; set; }
        public Nullable<System.DateTime> DtVcto { get; set; }
        public int IDFORN { get; set; }
    
        public virtual Negativa Negativa { get; set; }
        public virtual FORNECEDOR FORNECEDOR { get; set; }
    }
}
