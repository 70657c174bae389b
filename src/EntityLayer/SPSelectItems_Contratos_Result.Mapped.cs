/*
 * SPSelectItems_Contratos_Result is a flat row of item, group and contract columns with no
 * navigations. The columns include the non-nullable IdContrato and the contract number, and a
 * second partial part of the class turns IdContrato into a label.
 */
namespace EntityLayer
{
    using System;

    public partial class SPSelectItems_Contratos_Result
    {
        public int CodItem { get; set; }
        public string TpProdServ { get; set; }
        public string Descricao { get; set; }
        public string Unidade { get; set; }
        public string Situacao { get; set; }
        public Nullable<decimal> PrecoRef { get; set; }
        public Nullable<int> IdGrupo { get; set; }
        public Nullable<int> CodGrupo { get; set; }
        public Nullable<int> CodSecao { get; set; }
        public string CodUnd { get; set; }
        public Nullable<System.DateTime> DtCadastro { get; set; }
        public string OpCad { get; set; }
        public string DescGrupo { get; set; }
        public string DescSubGrupo { get; set; }
        /// <summary>
        /// A plain int. ComContrato treats any value above 0 as "has a contract".
        /// </summary>
        public int IdContrato { get; set; }
        public string NumContrato { get; set; }
    }
}
