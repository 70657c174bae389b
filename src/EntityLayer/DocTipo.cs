/*
 * Entity for a document type with key and description; its DOCUMENTO collection starts empty, so
 * documents can be added at once.
 */
namespace EntityLayer
{
    using System.Collections.Generic;
    
    public partial class DOCTIPO
    {
        public DOCTIPO()
        {
            this.DOCUMENTO = new HashSet<DOCUMENTO>();
        }
    
        public int IDDOCTIPO { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<DOCUMENTO> DOCUMENTO { get; set; }
    }
}
