/*
 * ViewProtocolo is a flat row with the same columns as Protocolo plus the stored text
 * NomeInteressado and NomeSetorDestino. It has no navigations or collections. A second partial
 * part of the class adds DataENT as formatted text.
 */
namespace EntityLayer
{
    using System;

    public partial class ViewProtocolo
    {
        /// <summary>
        /// Key of the row. DataENT fetches the last dispatch with it.
        /// </summary>
        public int IdProtocolo { get; set; }
        public int CODPREFEITURA { get; set; }
        public string CodProtocolo { get; set; }
        public Nullable<System.DateTime> DtEmissao { get; set; }
        public int CODSETOR { get; set; }
        public int CODINTERESSADO { get; set; }
        public int CODASSUNTO { get; set; }
        public string Objeto { get; set; }
        public string Assunto { get; set; }
        public string Situacao { get; set; }
        public int CODDIRIGENTE { get; set; }
        public string OPCAD { get; set; }
        public Nullable<System.DateTime> DTCADASTRO { get; set; }
        public Nullable<int> IdDia { get; set; }
        public Nullable<int> CodSetorOri { get; set; }
        public string ANEXOS { get; set; }
        public Nullable<int> IDSETORPREF { get; set; }
        public Nullable<int> IDSETORPREFORI { get; set; }
        public Nullable<int> IDPREFCARGO { get; set; }
        public Nullable<int> IDPROTOCOLOPAI { get; set; }
        public Nullable<System.DateTime> DTDEVOLVE { get; set; }
        public Nullable<int> IDSETORDEVOLVE { get; set; }
        public Nullable<int> IDSETORRETORNO { get; set; }
        /// <summary>
        /// Read directly from the row, whereas Protocolo computes the same two names by lookups.
        /// </summary>
        public string NomeInteressado { get; set; }
        public string NomeSetorDestino { get; set; }
        public string NUMPASTA { get; set; }
    }
}
