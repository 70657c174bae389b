/*
 * Holds one PREFLICITA under a PREFEITURA, linked by the required CODPREFEITURA. It carries text
 * fields for NUMERO, MODALIDADE, TITULO, SITUACAO, OBJETO and RESULTADO, plus two optional dates,
 * and owns a PREFLICITAANEXO collection.
 */
namespace EntityLayer
{
    using System;
    using System.Collections.Generic;
    
    public class PREFLICITA
    {
        /// <summary>
        /// PREFLICITAANEXO starts as an empty set, never null, on a newly built instance.
        /// </summary>
        public PREFLICITA()
        {
            this.PREFLICITAANEXO = new HashSet<PREFLICITAANEXO>();
        }
    
        public int IDPREFLICITA { get; set; }
        public string NUMERO { get; set; }
        public string MODALIDADE { get; set; }
        public string TITULO { get; set; }
        public string SITUACAO { get; set; }
        public string OBJETO { get; set; }
        public Nullable<System.DateTime> DTEMISSAO { get; set; }
        public string RESULTADO { get; set; }
        /// <summary>
        /// DTRESULTADO is nullable independently of RESULTADO.
        /// </summary>
        public Nullable<System.DateTime> DTRESULTADO { get; set; }
        public int CODPREFEITURA { get; set; }
    
        public virtual PREFEITURA PREFEITURA { get; set; }
        public virtual ICollection<PREFLICITAANEXO> PREFLICITAANEXO { get; set; }
    }
}
