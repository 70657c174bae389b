/*
 * Links one FORNECEDOR to one EstGrupo by IDFORN and IdGrupo. DescGrupo asks Business.EstGrupoBo
 * for the group and returns its Descricao.
 */
namespace EntityLayer
{
    public class FornGrupo
    {
        public int IdFornGrupo { get; set; }
        public int IDFORN { get; set; }
        public int IdGrupo { get; set; }
    
        public virtual EstGrupo EstGrupo { get; set; }
        public virtual FORNECEDOR FORNECEDOR { get; set; }

        public virtual string DescGrupo
        {
            get
            {
                string retorno = null;

                // An IdGrupo of zero or below returns null without a lookup.
                if (IdGrupo > 0)
                {

                    EstGrupo g = Business.EstGrupoBo.getEstGrupo(IdGrupo);
                    retorno = g.Descricao;
                }

                return retorno;
            }

            set { }
        }
    }
}
