/*
 * Entity for a city keyed by the string CODCIDADE, with UF and NOME, whose constructor starts the
 * FORNECEDOR collection as an empty HashSet.
 */
namespace EntityLayer
{
    using System.Collections.Generic;
    
    public class CIDADE
    {
        public CIDADE()
        {
            this.FORNECEDOR = new HashSet<FORNECEDOR>();
        }
    
        public string CODCIDADE { get; set; }
        public string UF { get; set; }
        public string NOME { get; set; }
    
        public virtual ICollection<FORNECEDOR> FORNECEDOR { get; set; }
    }
}
