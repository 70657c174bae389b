/*
 * Wraps Negativa records: one lookup by IdNegativa through its own context, and list, insert,
 * update and delete through ClasseBaseDao<Negativa>.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class NegativaBo
    {
        /// <summary>
        /// Returns null if no Negativa has this id.
        /// </summary>
        public static Negativa GetNegativa(int IdNegativa)
        {
            Negativa objNegativa;

            using (var c = new gestaopubEntities())
            {
                objNegativa =
                    c.Negativa.Where(e => e.IdNegativa == IdNegativa).FirstOrDefault();
            }

            return objNegativa;
        }

        public static void Alterar(Negativa objNegativa)
        {
            var bo = new ClasseBaseDao<Negativa>();

            bo.Atualizar(objNegativa);
        }

        /// <summary>
        /// The full list comes from ClasseBaseDao, not from a query in this class, so no filter or
        /// ordering is applied here.
        /// </summary>
        public static List<Negativa> GetAll()
        {
            return new ClasseBaseDao<Negativa>().GetAll();
        }

        public static void Salvar(Negativa objNegativa)
        {
            var bo = new ClasseBaseDao<Negativa>();

            bo.Inserir(objNegativa);
        }

        public static void Excluir(Negativa objNegativa)
        {
            var bo = new ClasseBaseDao<Negativa>();
            bo.Excluir(objNegativa);
        }
    }
}
