/*
 * Static data-access helpers for FORNECEDOR rows. Lookups by id or by CGC open a short-lived
 * gestaopubEntities context and return the first match or null, while update, listing, insert and
 * delete go through ClasseBaseDao<FORNECEDOR>. Salvar first gets a new code from the GetId
 * function, scoped to the record's IDEMPRESA, and writes it to CODFORN before inserting, so
 * callers do not assign CODFORN themselves.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class FornecedorBo
    {
        public static FORNECEDOR getFornecedor(int IDFORN)
        {
            FORNECEDOR objFornecedor;

            using (gestaopubEntities d = new gestaopubEntities())
            {
                // FirstOrDefault yields null when no row has this IDFORN.
                objFornecedor = d.FORNECEDOR.Where(e => e.IDFORN == IDFORN).FirstOrDefault();
            }

            return objFornecedor;
        }
        public static FORNECEDOR getFornecedorbyCNPJ(string wCNPJ)
        {
            FORNECEDOR objFornecedor;

            using (gestaopubEntities d = new gestaopubEntities())
            {
                // The given string is compared to CGC as is, so a wCNPJ formatted differently from
                // the stored value finds no row and returns null.
                objFornecedor = d.FORNECEDOR.Where(e => e.CGC == wCNPJ).FirstOrDefault();
            }

            return objFornecedor;
        }
        public static void Alterar(FORNECEDOR objFORNECEDOR)
        {
            ClasseBaseDao<FORNECEDOR> f = new ClasseBaseDao<FORNECEDOR>();
            f.Atualizar(objFORNECEDOR);
        }

        public static List<FORNECEDOR> GetAll()
        {
            ClasseBaseDao<FORNECEDOR> f = new ClasseBaseDao<FORNECEDOR>();
            return f.GetAll();
        }
        public static List<FORNECEDOR> GetAllByEmpresa(int wIdEmpresa)
        {
            ClasseBaseDao<FORNECEDOR> f = new ClasseBaseDao<FORNECEDOR>();
            return f.GetAllByEmpresa(wIdEmpresa);
        }
        public static List<FORNECEDOR> GetAllByEmpresaAlfa(int wIdEmpresa)
        {
            using (gestaopubEntities d = new gestaopubEntities())
            {
                var a = d.FORNECEDOR.OrderBy(e => e.NOME);
                // ToList has to run inside the using block: the query is deferred, and enumerating
                // it after the context is disposed would fail.
                return a.ToList();
            }
        }

        public static List<FORNECEDOR> GetAllByEmpresaAlfa(int wIdEmpresa, string Situacao)
        {
            using (gestaopubEntities d = new gestaopubEntities())
            {
                var a = d.FORNECEDOR.Where(e => e.SITUACAO == Situacao).OrderBy(e => e.NOME);
                return a.ToList();
            }
        }

        public static List<FORNECEDOR> GetAllByEmpresaAlfaByFantasia(int wIdEmpresa)
        {
            using (gestaopubEntities d = new gestaopubEntities())
            {
                var a = d.FORNECEDOR.OrderBy(e => e.FANTASIA);
                return a.ToList();
            }
        }
        public static void Salvar(FORNECEDOR objFORNECEDOR)
        {
            gestaopubEntities d;

            System.Nullable<int> novoCodigo = 0;

            using (d = new gestaopubEntities())
            {
                // The function is asked for a code for table FORNECEDOR within the record's
                // company, and Max reduces its result rows to one value.
                novoCodigo = (from t in d.GetId(objFORNECEDOR.IDEMPRESA, "FORNECEDOR", 1) select t).Max();
            }

            // Convert.ToInt32 turns the nullable result into the int CODFORN, and a null result
            // becomes 0.
            objFORNECEDOR.CODFORN = System.Convert.ToInt32(novoCodigo);
            ClasseBaseDao<FORNECEDOR> f = new ClasseBaseDao<FORNECEDOR>();
            f.Inserir(objFORNECEDOR);
        }

        public static void Excluir(FORNECEDOR objFORNECEDOR)
        {
            ClasseBaseDao<FORNECEDOR> f = new ClasseBaseDao<FORNECEDOR>();
            f.Excluir(objFORNECEDOR);
        }

    }
}
