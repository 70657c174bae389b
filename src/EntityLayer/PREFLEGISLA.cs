namespace EntityLayer
{
    using System;
    
    /// <summary>
    /// PREFLEGISLA row under one PREFEITURA.
    /// </summary>
    public class PREFLEGISLA
    {
        public int IDLEGISLA { get; set; }
        public string DESCRICAO { get; set; }
        public string OBJETO { get; set; }
        public Nullable<int> MES { get; set; }
        public Nullable<int> ANO { get; set; }
        /// <summary>
        /// DATA_PROMULGA is optional and is kept apart from the optional MES and ANO, so the two
        /// can be set independently.
        /// </summary>
        public Nullable<System.DateTime> DATA_PROMULGA { get; set; }
        public string ARQUIVO { get; set; }
        public int CODPREFEITURA { get; set; }
    
        public virtual PREFEITURA PREFEITURA { get; set; }
    }
}
