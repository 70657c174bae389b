/*
 * Adds ComContrato, which labels the row by whether IdContrato is positive and ignores any value
 * it is given.
 */
using EntityLayer;

namespace EntityLayer
{
    public partial class SPSelectItems_Contratos_Result
    {
        public virtual string ComContrato
        {
            get
            {
                // With IdContrato 12 the result is "Com Contrato". With 0 or a negative value it
                // is "Sem Contrato".
                if (this.IdContrato > 0)
                {
                    return "Com Contrato";
                }
                else
                {
                    return "Sem Contrato";
                }

            }
            set { ;}
        }
    }
}
