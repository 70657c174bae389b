/*
 * Flat row with RowId as its only non-nullable member. IdContratoItem, CodItem, IdContrato and
 * IdForn are nullable ints, and Qtde, PrcUnit, QtdeAut and QtdeSaldo are nullable decimals, so
 * consumers must allow null for each.
 */
namespace EntityLayer
{
    public class spSelectContratoItems_Result
    {
        public int RowId { get; set; }
        public int? IdContratoItem { get; set; }
        public int? CodItem { get; set; }
        public string Desricao { get; set; }
        public string Complemento { get; set; }
        public decimal? Qtde { get; set; }
        public int? IdContrato { get; set; }
        public string NumContrato { get; set; }
        public string Marca { get; set; }
        public decimal? PrcUnit { get; set; }
        public int? IdForn { get; set; }
        public string NomeForn { get; set; }
        /// <summary>
        /// QtdeSaldo here is a stored nullable value, unlike ReqContrato.QtdeSaldo, which is summed
        /// from the database on every read.
        /// </summary>
        public decimal? QtdeAut { get; set; }
        public decimal? QtdeSaldo { get; set; }
    }
}
