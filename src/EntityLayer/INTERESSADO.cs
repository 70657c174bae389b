/*
 * Holds a party's identity and contact strings under the int key CODINTERESSADO. It collects the
 * related Requisicao rows, starting from an empty set.
 */
namespace EntityLayer
{
    using System.Collections.Generic;
    
    public class INTERESSADO
    {
        public INTERESSADO()
        {
            this.Requisicao = new HashSet<Requisicao>();
        }
    
        public int CODINTERESSADO { get; set; }
        public string DESCRICAO { get; set; }
        public string CIDADE { get; set; }
        public string ENDERECO { get; set; }
        public string BAIRRO { get; set; }
        public string FONE1 { get; set; }
        public string FONE2 { get; set; }
        public string CNPJ { get; set; }
        public string CEP { get; set; }
        public string EMAIL { get; set; }
        public string ESTCIVIL { get; set; }
        public string PROFISSAO { get; set; }
        public string tipoPessoa { get; set; }
        /// <summary>
        /// codPrefeitura and tipoPessoa are plain strings, and nothing in this class limits their
        /// values.
        /// </summary>
        public string codPrefeitura { get; set; }
    
        public virtual ICollection<Requisicao> Requisicao { get; set; }
    }
}
