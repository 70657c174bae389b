/*
 * Holds one PREFFOLHA row under a PREFEITURA: a description, an optional MES and ANO, and an
 * ARQUIVO string, linked by the required CODPREFEITURA.
 */
namespace EntityLayer
{
    using System;
    
    public class PREFFOLHA
    {
        public int IDFOLHA { get; set; }
        public string DESCRICAO { get; set; }
        public Nullable<int> MES { get; set; }
        public Nullable<int> ANO { get; set; }
        public int CODPREFEITURA { get; set; }
        public string ARQUIVO { get; set; }
    
        public virtual PREFEITURA PREFEITURA { get; set; }
    }
}
