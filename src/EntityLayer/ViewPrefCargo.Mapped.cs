/*
 * ViewPrefCargo is a flat row with the same columns as PREFCARGO plus IDRESP. It also carries
 * DescSetor, DescCargo and DescSetorAnt as stored strings, where PREFCARGO computes them by
 * lookups. It has no navigations. PrefCargoBo.getbyId returns rows of this type to the description
 * properties elsewhere.
 */
namespace EntityLayer
{
    using System;

    public partial class ViewPrefCargo
    {
        public int IDPREFCARGO { get; set; }
        public int CODPREFEITURA { get; set; }
        public string CODEXERCICIO { get; set; }
        public int CODSETOR { get; set; }
        public int CODCARGO { get; set; }
        public int CODDIRIGENTE { get; set; }
        public string ATONOMEACAO { get; set; }
        public string ATONUMERO { get; set; }
        public Nullable<System.DateTime> ATODATA { get; set; }
        public string SITUACAO { get; set; }
        public Nullable<System.DateTime> DTSITUACAO { get; set; }
        public string MOTIVOSITUACAO { get; set; }
        public string OPCAD { get; set; }
        public Nullable<System.DateTime> DTCADASTRO { get; set; }
        public Nullable<int> idtratamento { get; set; }
        public Nullable<int> IDPERFIL { get; set; }
        public Nullable<int> IDSETORPREF { get; set; }
        /// <summary>
        /// ProtocoloDesp.DescDirigente and SETORPREF.DescResp display this field.
        /// </summary>
        public string NOME { get; set; }
        public string EMAIL { get; set; }
        public string SENHA { get; set; }
        /// <summary>
        /// A plain stored value here. Reading it runs no lookup, unlike the PREFCARGO property of
        /// the same name.
        /// </summary>
        public string DescSetor { get; set; }
        public string DescCargo { get; set; }
        public string DescSetorAnt { get; set; }
        /// <summary>
        /// Compared with IDPREFCARGO by FlagResp.
        /// </summary>
        public Nullable<int> IDRESP { get; set; }
        public string CELULAR { get; set; }
    }
}
