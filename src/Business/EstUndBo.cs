/*
 * Manages EstUnidade rows keyed by the string CodUnd and turns a unit's QtdDecimal into a format
 * for quantities. Mascara builds an input mask and MascaraTexto a numeric format string; both call
 * getEstUnd, so each call costs one query. Both keep their zero-decimal default when the unit is
 * unknown or QtdDecimal falls outside 0 to 4.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class EstUndBo
    {
        /// <summary>
        /// Matches CodUnd against IdUnidade and returns null when none matches, which the ?. in
        /// Mascara and MascaraTexto allows for.
        /// </summary>
        public static EstUnidade getEstUnd(string IdUnidade)
        {
            using (gestaopubEntities contexto = new gestaopubEntities())
            {
                var consulta = (from c in contexto.EstUnidade
                                where c.CodUnd == IdUnidade
                                select c).FirstOrDefault();
                return consulta;
            }
        }

        public static void Alterar(EstUnidade objUnd)
        {
            ClasseBaseDao<EstUnidade> objClasseBaseDao = new ClasseBaseDao<EstUnidade>();
            objClasseBaseDao.Atualizar(objUnd);
        }

        public static List<EstUnidade> GetAll()
        {
            ClasseBaseDao<EstUnidade> objClasseBaseDao = new ClasseBaseDao<EstUnidade>();
            return objClasseBaseDao.GetAll();
        }

        public static void Salvar(EstUnidade objEstEstoque)
        {
            ClasseBaseDao<EstUnidade> objClasseBaseDao = new ClasseBaseDao<EstUnidade>();
            objClasseBaseDao.Inserir(objEstEstoque);
        }

        public static void Excluir(EstUnidade objUnd)
        {
            ClasseBaseDao<EstUnidade> objClasseBaseDao = new ClasseBaseDao<EstUnidade>();
            objClasseBaseDao.Excluir(objUnd);
        }

        /// <summary>
        /// Returns an input mask with as many decimal digits as QtdDecimal, from 0 to 4; for
        /// example, 2 gives "&lt;0..99999999g&gt;.&lt;00..99&gt;". Any other value keeps the mask
        /// with no decimals, as does an unknown CodUnd.
        /// </summary>
        public static string Mascara(string CodUnd)
        {
            string mascara = "<0..99999999g>";

            var und = getEstUnd(CodUnd);

            switch (und?.QtdDecimal)
            {
                case 0:
                    mascara = "<0..99999999g>";
                    break;
                case 1:
                    mascara = "<0..99999999g>.<0..9>";
                    break;
                case 2:
                    mascara = "<0..99999999g>.<00..99>";
                    break;
                case 3:
                    mascara = "<0..99999999g>.<000..999>";
                    break;
                case 4:
                    mascara = "<0..99999999g>.<0000..9999>";
                    break;

            }
            return mascara;

        }

        /// <summary>
        /// Formats Valor with the standard "n" format and as many decimals as QtdDecimal, using the
        /// current culture's separators. With QtdDecimal 2, 1234.5 becomes "1,234.50" under a
        /// culture that groups with commas; an unknown unit uses "n0", so 1234.6 becomes "1,235".
        /// </summary>
        public static string MascaraTexto(string CodUnd, decimal Valor)
        {
            string mascara = "n0";

            var und = getEstUnd(CodUnd);

            // A null QtdDecimal, from a missing unit, matches no case and leaves "n0".
            switch (und?.QtdDecimal)
            {
                case 0:
                    mascara = "n0";
                    break;
                case 1:
                    mascara = "n1";
                    break;
                case 2:
                    mascara = "n2";
                    break;
                case 3:
                    mascara = "n3";
                    break;
                case 4:
                    mascara = "n4";
                    break;

            }
            return Valor.ToString(mascara);

        }

    }
}
