/*
 * Entity holding a text with its registration data and nullable codes and keys, plus navigation to
 * DIRIGENTE, PREFCARGO and SETORPREF. The constructor starts ComInterna2 as an empty HashSet, so
 * child rows can be added to a new instance without a null check.
 */
namespace EntityLayer
{
    using System;
    using System.Collections.Generic;
    
    public partial class ComInterna
    {
        public ComInterna()
        {
            this.ComInterna2 = new HashSet<ComInterna2>();
        }
    
        public int IdComInterna { get; set; }
        public string OpCad { get; set; }
        public System.DateTime DtCadastro { get; set; }
        public string Texto { get; set; }
        public Nullable<int> CodPrefeitura { get; set; }
        public Nullable<int> CodSetor { get; set; }
        public string Objeto { get; set; }
        public Nullable<int> CodComInterna { get; set; }
        public Nullable<int> AnoComInterna { get; set; }
        public Nullable<int> CODDIRIGENTE { get; set; }
        public Nullable<int> IDSETORPREF { get; set; }
        public Nullable<int> IDPREFCARGO { get; set; }
        public string SRC { get; set; }
    
        public virtual ICollection<ComInterna2> ComInterna2 { get; set; }
        public virtual DIRIGENTE DIRIGENTE { get; set; }
        public virtual PREFCARGO PREFCARGO { get; set; }
        public virtual SETORPREF SETORPREF { get; set; }
    }
}
