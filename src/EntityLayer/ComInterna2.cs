/*
 * Entity for a child row of ComInterna, tied to it by the required IdComInterna, with a Lido flag,
 * its nullable date and an optional PREFCARGO link.
 */
namespace EntityLayer
{
    using System;
    
    public partial class ComInterna2
    {
        public int IdComInterna2 { get; set; }
        public int IdComInterna { get; set; }
        public string Lido { get; set; }
        public Nullable<System.DateTime> DtLido { get; set; }
        public Nullable<int> CODDIRIGENTEDEST { get; set; }
        public Nullable<int> IDPREFCARGO { get; set; }
    
        public virtual PREFCARGO PREFCARGO { get; set; }
        public virtual ComInterna ComInterna { get; set; }
    }
}
