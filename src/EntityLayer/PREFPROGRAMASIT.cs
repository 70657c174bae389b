/*
 * Lookup row keyed by a string IDPROGRAMASIT rather than an int, with DESCRICAO and TIPO. Both
 * PREFPROGRAMA and PREFPROGRAMA2 rows point to it through the two collections.
 */
namespace EntityLayer
{
    using System.Collections.Generic;
    
    public class PREFPROGRAMASIT
    {
        /// <summary>
        /// Both collections start empty so a new instance never exposes null.
        /// </summary>
        public PREFPROGRAMASIT()
        {
            this.PREFPROGRAMA2 = new HashSet<PREFPROGRAMA2>();
            this.PREFPROGRAMA = new HashSet<PREFPROGRAMA>();
        }
    
        public string IDPROGRAMASIT { get; set; }
        public string DESCRICAO { get; set; }
        public string TIPO { get; set; }
    
        public virtual ICollection<PREFPROGRAMA2> PREFPROGRAMA2 { get; set; }
        public virtual ICollection<PREFPROGRAMA> PREFPROGRAMA { get; set; }
    }
}
