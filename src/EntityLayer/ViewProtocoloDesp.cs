/*
 * Property-only record with no logic, carrying integer ids and codes, a DateTime Data with a
 * separate Hora string, and DEST_ and Desc text fields.
 */
using System;

namespace EntityLayer
{
    public class ViewProtocoloDesp
    {
        public int IdDespacho { get; set; }

        public int IdProtocolo { get; set; }

        public string Despacho { get; set; }

        /// <summary>
        /// Non-nullable, so an instance where Data is never set holds DateTime.MinValue; DTENT is
        /// nullable instead.
        /// </summary>
        public DateTime Data { get; set; }

        /// <summary>
        /// Kept as text apart from Data, so nothing here checks its format or combines it with
        /// Data.
        /// </summary>
        public string Hora { get; set; }

        public int? CodSetorDest { get; set; }

        public string Situacao { get; set; }

        /// <summary>
        /// CODSETOR and CODDIRIGENTE are plain ints that default to zero, unlike the nullable id
        /// properties.
        /// </summary>
        public int CODSETOR { get; set; }

        public int CODDIRIGENTE { get; set; }

        public DateTime? DTENT { get; set; }

        public string motivoFC { get; set; }

        public int? IDSETORPREF { get; set; }

        public int? IDPREFCARGO { get; set; }

        public int? IDSETORPREFDEST { get; set; }

        public int? IDORGAOEXTERNO { get; set; }

        public string DEST_NOME { get; set; }

        public int? DEST_IDPREFCARGO { get; set; }

        public string DEST_TRATAMENTO { get; set; }

        public string DEST_CARGO { get; set; }

        public string CodigoDoProtocolo { get; set; }

        public string DescSetor { get; set; }

        public string DescDirigente { get; set; }

        public string DescSetorDest { get; set; }

    }
}
