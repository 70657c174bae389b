/*
 * Entity for a file attached to a PREFPROGRAMA, with DescModal turning the TIPO code into a fixed
 * display label.
 */
namespace EntityLayer
{
    public class PREFPROGRAMAANEXO
    {
        public virtual string DescModal
        {
            get
            {
                string texto = "";
                // Matching is exact on the string, so "01" maps but "1" does not; any unlisted
                // TIPO, including null, falls through and returns the empty string set above.
                switch (this.TIPO)
                {
                    case "01":
                        texto = "Docs Convênio";
                        break;
                    case "02":
                        texto = "Docs Licitação";
                        break;
                    case "03":
                        texto = "Docs Execução Física Financeira";
                        break;
                    case "04":
                        texto = "Docs Prestação de Contas";
                        break;
                    case "05":
                        texto = "Fotos e Imagens";
                        break;
                    case "999":
                        texto = "Ofícios e Declarações";
                        break;
                  
                }

                return texto;
            }
            // Assignments are ignored, so the label changes only when TIPO changes.
            set { }
        }
        public int IDANEXO { get; set; }
        public string DESCRICAO { get; set; }
        public string ARQUIVO { get; set; }
        public int IDPREFPROGRAMA { get; set; }
        public string TIPO { get; set; }
    
        public virtual PREFPROGRAMA PREFPROGRAMA { get; set; }
    }
}
