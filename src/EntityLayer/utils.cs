/*
 * Static helpers that build display text using culture-specific casing and month names.
 */
using System;
using System.Globalization;

namespace EntityLayer
{
    public class utils
    { 
        public static string FormataData(DateTime wdata, string cidade)
        {
            CultureInfo culture = new CultureInfo("pt-BR");
            DateTimeFormatInfo formats = culture.DateTimeFormat;
            int wdia = wdata.Day;
            int wano = wdata.Year;
            // The pt-BR month name is title-cased, so day 5 of month 3 yields "cidade, 5 de Março
            // de " followed by the year.
            string wmes = culture.TextInfo.ToTitleCase(formats.GetMonthName(wdata.Month));
            string wdatad = cidade + ", " + wdia + " de " + wmes + " de " + wano;
            return wdatad;
        }

        public static string FormataUpperLower(String texto)
        {
            // Uses the current culture, not pt-BR, and leaves all-uppercase words unchanged.
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(texto);
        }
    }
}
