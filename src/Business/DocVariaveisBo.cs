/*
 * Manages DOCVARIAVEIS records and fills document text with values. Lookups by IDVAR, by NOME or
 * for the DICA column each open a gestaopubEntities context and return the first match or null,
 * and update, insert and delete go through ClasseBaseDao. ProcessaTexto loads a DOCUMENTO through
 * DocumentoBo and replaces text in its TEXTO using pairs taken from a caller-supplied DataTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

using System.Data;
using System.Linq.Expressions;

namespace Business
{
    public class DocVariaveisBo
    {
        public static DOCVARIAVEIS getDocVar(int IdDocVar)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var registro = (from e in context.DOCVARIAVEIS
                                where e.IDVAR == IdDocVar
                                select e).FirstOrDefault();

                return registro;
            }
        }

        public static DOCVARIAVEIS getDocVarByNome(string Nome)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var registro = (from e in context.DOCVARIAVEIS
                                where e.NOME == Nome
                                select e).FirstOrDefault();

                return registro;
            }
        }

        /// <summary>
        /// Only the DICA column is projected, so a missing IDVAR and a stored null DICA both come
        /// back as null.
        /// </summary>
        public static string getDocVarDica(int IDVar)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var registro = (from e in context.DOCVARIAVEIS
                                where e.IDVAR == IDVar
                                select e.DICA).FirstOrDefault();

                return registro;
            }
        }

        public static void Alterar(DOCVARIAVEIS objDocVar)
        {
            new ClasseBaseDao<DOCVARIAVEIS>().Atualizar(objDocVar);
        }

        public static List<DOCVARIAVEIS> GetAll()
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                // Sorted by ORDEM first, with IDVAR breaking ties so that rows sharing an ORDEM
                // come back in a fixed order.
                var Registro = (from e in context.DOCVARIAVEIS
                                orderby e.ORDEM, e.IDVAR
                                select e);

                return Registro.ToList();
            }
        }

        public static List<DOCVARIAVEIS> GetAllByAlpha()
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var Registro = (from e in context.DOCVARIAVEIS
                                orderby e.NOME
                                select e);

                return Registro.ToList();
            }
        }

        public static void Salvar(DOCVARIAVEIS objDocVar)
        {
            new ClasseBaseDao<DOCVARIAVEIS>().Inserir(objDocVar);
        }

        public static void Excluir(DOCVARIAVEIS objDocVar)
        {
            new ClasseBaseDao<DOCVARIAVEIS>().Excluir(objDocVar);
        }


        public static String ProcessaTexto(int wIdDoc, DataTable dtCampos) 
        {
            //Recupera o texto do documento
            DOCUMENTO doc = DocumentoBo.getDocumento(wIdDoc);

            //Inicializa o texto do documento na variável TextoOriginal
            String TextoOriginal = doc.TEXTO;
            String newText = "";

            // Substituicao de variaveis da tabela temporaria em loop
            foreach (DataRow row in dtCampos.Rows)
            {
                // If reading the row's cells or the Replace call throws, that row is skipped and
                // the text built so far is carried forward.
                try
                {
                    //faz a substituição das variaveis
                    newText = TextoOriginal.Replace(Convert.ToString(row["Variavel"]), Convert.ToString(row["Conteudo"]));
                }
                catch
                {
                    //se houver problema, mantém o texto original
                    newText = TextoOriginal;
                }

                //e o proximo replace será sobre a variavável com conteúdo processado
                TextoOriginal = newText;
            }

            return (TextoOriginal);
        }
    }
}
