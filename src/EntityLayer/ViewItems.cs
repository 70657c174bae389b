/*
 * Holds one item record as settable properties with no logic of its own; the nullable properties
 * can stay null when a value is absent.
 */
using System;

namespace EntityLayer
{
    public class ViewItems
    {
        public int CodItem { get; set; }

        public string TpProdServ { get; set; }

        public string Descricao { get; set; }

        public string Unidade { get; set; }

        public string Complemento { get; set; }

        public string Situacao { get; set; }

        /// <summary>
        /// Nullable, so an unset value stays null rather than zero, unlike CodItem.
        /// </summary>
        public decimal? PrecoRef { get; set; }

        public int? IdGrupo { get; set; }

        public int? CodGrupo { get; set; }

        public int? CodSecao { get; set; }

        public string CodUnd { get; set; }

        public DateTime? DtCadastro { get; set; }

        public string OpCad { get; set; }

        public string DescGrupo { get; set; }

        public string DescSubGrupo { get; set; }
    }
}
