/*
 * Static data-access methods for protocol records. Each query opens its own gestaopubEntities
 * context, filters the ViewProtocolo view, and calls ToList or Count inside the using block, so
 * results are materialized before the context is disposed. Inserts, updates and deletes go through
 * ClasseBaseDao<Protocolo>. DeleteProtocoloTratado checks ProtocoloDespBo before removing
 * anything. PreparaHtml combines lookups from several other Bo classes into one HTML summary of a
 * protocol.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityLayer;
using System.Linq.Expressions;
using System.Net;
namespace Business
{
    public class ProtocoloBo
    {
        /// <summary>
        /// Looks up by IdProtocolo and returns null when no row matches, because FirstOrDefault is
        /// used. Callers must check for null before dereferencing.
        /// </summary>
        public static Protocolo getProtocolo(int IdProtocolo)
        {
            Protocolo objProtocolo;

            using (gestaopubEntities context = new gestaopubEntities())
            {

                objProtocolo = context.Protocolo.Where(e => e.IdProtocolo == IdProtocolo).FirstOrDefault();
            }

            return objProtocolo;
        }
        /// <summary>
        /// Persists changes through the generic DAO, which uses its own connection rather than a
        /// context opened here.
        /// </summary>
        public static void Alterar(Protocolo objProtocolo)
        {
            ClasseBaseDao<Protocolo> objBaseDao = new ClasseBaseDao<Protocolo>();

            objBaseDao.Atualizar(objProtocolo);
        }
        /// <summary>
        /// Filters on CODPREFEITURA with the given value, exactly as GetAllByCODPREFEITURA does,
        /// and orders by IdProtocolo.
        /// </summary>
        public static List<ViewProtocolo> GetAllByEmpresa(int wIdEmpresa)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var query = context.ViewProtocolo.Where(e => e.CODPREFEITURA == wIdEmpresa)
                                                    .OrderBy(e=>e.IdProtocolo);

                // The query is deferred, so ToList must run inside the using block. Enumerating it
                // after the context is disposed would fail.
                return query.ToList();
            }
        }
        public static List<ViewProtocolo> GetAllByCODPREFEITURA(int wCodPrefeitura)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var query = context.ViewProtocolo.Where(e => e.CODPREFEITURA == wCodPrefeitura)
                                                    .OrderBy(e => e.IdProtocolo);

                return query.ToList();
            }
        }
        /// <summary>
        /// Both date bounds are inclusive. If DtFim carries a midnight time, protocols issued later
        /// that same day are excluded. Passing a null CodSetor makes the second sector test true,
        /// which turns the sector filter off.
        /// </summary>
        public static List<ViewProtocolo> GetAllByPrefPeriodo(int wCodPrefeitura, DateTime DtIni, DateTime DtFim
                                                                , int? CodSetor)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {                
                var query = context.ViewProtocolo.Where(e => e.CODPREFEITURA == wCodPrefeitura &&
                                                             (e.DtEmissao >= DtIni && e.DtEmissao <= DtFim) &&
                                                             (e.IDSETORPREF == CodSetor || CodSetor == null))
                                                            .OrderBy(e=>e.IdProtocolo);

                return query.ToList();
            }
        }
        /// <summary>
        /// Matches on CODSETOR, not IDSETORPREF as the pending and returned queries do. It keeps
        /// only Situacao "AT" and sorts by CodProtocolo.
        /// </summary>
        public static List<ViewProtocolo> GetAllBySetor(int wCodSetor)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var query = context.ViewProtocolo.Where(e => e.CODSETOR == wCodSetor &&
                                                             e.Situacao == "AT")
                                                    .OrderBy(e => e.CodProtocolo);

                return query.ToList();
            }
        }
        /// <summary>
        /// Returns protocols whose IDSETORPREF equals CodSetor and whose Situacao is "AB", ordered
        /// by CodProtocolo.
        /// </summary>
        public static List<ViewProtocolo> GetProtocoloPendente(int CodPrefeitura, int CodSetor)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var query = context.ViewProtocolo.Where(e => e.IDSETORPREF == CodSetor &&
                                                            e.Situacao == "AB")
                                                        .OrderBy(e => e.CodProtocolo);

                return query.ToList();
            }
        }
        /// <summary>
        /// Same shape as GetProtocoloPendente, but selects Situacao "RT".
        /// </summary>
        public static List<ViewProtocolo> GetProtocoloRetornado(int CodPrefeitura, int CodSetor)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var query = context.ViewProtocolo.Where(e => e.IDSETORPREF == CodSetor &&
                                                            e.Situacao == "RT")
                                                        .OrderBy(e => e.CodProtocolo);

                return query.ToList();
            }
        }
        /// <summary>
        /// Sorted by sector first and then by emission date, so rows from one sector stay together
        /// in date order. Both date bounds are inclusive.
        /// </summary>
        public static List<ViewProtocolo> GetProtocoloByPeriodo(int CodPrefeitura, DateTime DtIni, DateTime DtFim)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var query = context.ViewProtocolo.Where(e => e.CODPREFEITURA == CodPrefeitura &&
                                                            e.DtEmissao >= DtIni && e.DtEmissao <= DtFim)
                                                .OrderBy(e => e.IDSETORPREF).ThenBy(e=>e.DtEmissao);

                return query.ToList();
            }
        }
        /// <summary>
        /// Uses the same filter as GetProtocoloPendente. Count runs as a database query, so no rows
        /// are loaded.
        /// </summary>
        public static int GetProtocoloPendenteTot(int CodPrefeitura, int CodSetor)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                int numreg = context.ViewProtocolo.Where(e => e.IDSETORPREF == CodSetor &&
                                                            e.Situacao == "AB")
                                                       .Count();

                return numreg;
            }
        }
        /// <summary>
        /// An inner join with ProtocAlerta yields one row per matching alert. A protocol with two
        /// alerts dated at or after now is counted twice, and one with none is not counted.
        /// DateTime.Now is read when the query is built.
        /// </summary>
        public static int GetProtocoloAlertaTot(int CodPrefeitura, int CodSetor)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                int wRows = (from e in context.ViewProtocolo
                             join a in context.ProtocAlerta
                             on e.IdProtocolo equals a.IdProtocolo
                             where e.IDSETORPREF == CodSetor &&
                             e.Situacao == "AB" && a.DTALERTA >= System.DateTime.Now
                             select e).Count();
                return wRows;
            }
        }
        /// <summary>
        /// Uses the same join and filter as GetProtocoloAlertaTot, so the list can repeat a
        /// protocol once per qualifying alert. Its length equals that count.
        /// </summary>
        public static List<ViewProtocolo> GetProtocoloAlerta(int CodPrefeitura, int CodSetor)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var query = from e in context.ViewProtocolo
                             join a in context.ProtocAlerta
                             on e.IdProtocolo equals a.IdProtocolo
                             where e.IDSETORPREF == CodSetor &&
                             e.Situacao == "AB" && a.DTALERTA >= System.DateTime.Now
                             orderby e.CodProtocolo
                             select e;

                return query.ToList();
            }
        }
        /// <summary>
        /// Keeps protocols whose origin sector is CodSetorOri, or that have any ProtocoloDesp row
        /// with that sector. Because Any is an existence test rather than a join, each protocol
        /// appears at most once. Results are limited to the given CODPREFEITURA and Situacao "AB".
        /// </summary>
        public static List<ViewProtocolo> GetProtocoloEncaminha(int CodPrefeitura, int CodSetorOri)
        {
            using (gestaopubEntities context = new gestaopubEntities())
            {
                var query = context.ViewProtocolo.Where(p => (p.IDSETORPREFORI == CodSetorOri
                                                            || context.ProtocoloDesp.Any(pd => pd.IdProtocolo == p.IdProtocolo
                                                                                            && pd.IDSETORPREF == CodSetorOri)) &&
                                                            p.Situacao == "AB" &&
                                                            p.CODPREFEITURA == CodPrefeitura)
                                                .OrderBy(p => p.CodProtocolo);

                return query.ToList();
            }
        }
        /// <summary>
        /// Inserts a new record through the DAO.
        /// </summary>
        public static void Salvar(Protocolo objProtocolo)
        {
            ClasseBaseDao<Protocolo> objBaseDao = new ClasseBaseDao<Protocolo>();

            objBaseDao.Inserir(objProtocolo);
        }
        /// <summary>
        /// Deletes the given entity through the DAO.
        /// </summary>
        public static void Excluir(Protocolo objProtocolo)
        {
            ClasseBaseDao<Protocolo> objBaseDao = new ClasseBaseDao<Protocolo>();

            objBaseDao.Excluir(objProtocolo);
        }
        /// <summary>
        /// Returns false and deletes nothing when ProtocoloDespBo reports any dispatch rows for the
        /// protocol. Otherwise it clears dispatch rows by IdProtocolo before deleting the protocol,
        /// so no dispatch row is left pointing to a removed record.
        /// </summary>
        public static bool DeleteProtocoloTratado(Protocolo prot, String nivel)
        {
            bool ret;
            List<ViewProtocoloDesp> tot = ProtocoloDespBo.GetAllByProtocolo(prot.IdProtocolo);
            if (tot.Count > 0)
            {
                ret = false;
            }
            else
            {
                ProtocoloDespBo.DeleteProtocoloDespByIdProtocolo(prot.IdProtocolo);
                Excluir(prot);
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// The argument is used as the key for both getProtocolo and DocsAnexadosBo. The protocol
        /// must exist, and IDPREFCARGO must hold a value, because both are dereferenced or cast
        /// without a check.
        /// </summary>
        public static String PreparaHtml(int CodProtocolo)
        {
            Protocolo prot = ProtocoloBo.getProtocolo(CodProtocolo);
            INTERESSADO interes = InteressadoBo.getbyId(prot.CODINTERESSADO);
            ViewPrefCargo CargoResponsavel = PrefCargoBo.getbyId((int)prot.IDPREFCARGO);
            List<Docs_Anexados> tot = DocsAnexadosBo.GetAllByProtocolo(CodProtocolo);
            String htmlDoc = "";
            // Free-text fields are passed through WebUtility.HtmlEncode before being placed in the
            // markup. The number and the date, formatted as dd/MM/yyyy, are inserted as they are.
            htmlDoc += "<p align=\'left\'>" +
                        "Processo Nº: " + prot.CodProtocolo + "</p>" +
                        "<p align=\'left\'>Data da Abertura: " + String.Format("{0:dd/MM/yyyy}", prot.DtEmissao) + "</p>" +
                        "<p align=\'left\'>Interessado: <u>" + WebUtility.HtmlEncode(interes.DESCRICAO) + "</u></p>" +
                        "<br/><p align=\'left\'>Assunto:</p>" +
                        "<p align=\'left\'>" + WebUtility.HtmlEncode(prot.Objeto) + "</p>" +
                        "<p align=\'left\'>" + WebUtility.HtmlEncode(prot.Assunto) + "</p>" +
                        "<br/><br/>";
            // The attachment table and page total are emitted only when at least one attachment
            // exists.
            if (tot.Count > 0)
            {
                int numpags = 0;
                htmlDoc += "<br/><table class=\'tbl\'>";
                htmlDoc += "<tr class=\'cab\'>" +
                            "<td>Documento Anexado</td><td>Págs</td></tr>";
                String wLinhas = "";
                for (int i = 0; i < tot.Count; i++)
                {
                    wLinhas = wLinhas + "<tr>" +
                                            "<td class=\'tblCell\'>" + WebUtility.HtmlEncode(tot[i].Descricao) + "</td>" +
                                            "<td class=\'tblCell\'>" + tot[i].NumPaginas + "</td></tr>";
                    // Accumulates the page total as rows are appended in list order. For example,
                    // attachments of 3 and 5 pages produce a total of 8.
                    numpags = numpags + Convert.ToInt32(tot[i].NumPaginas);
                }
                htmlDoc = (htmlDoc + wLinhas) +
                            "</table><p align=\'left\'>Quantidade de Páginas: " + numpags.ToString() + "</p><br/>";
            }
            // The destination sector and the responsible person's name always close the document,
            // with the name right-aligned.
            htmlDoc = (htmlDoc + "<p align=\'left\'>Destinatário: " + WebUtility.HtmlEncode(prot.NomeSetorDestino) + "</p>") +
                        "<p align=\'right\'>" +
                        "Responsável pelo Registro: " + WebUtility.HtmlEncode(CargoResponsavel.NOME) + "</p>";
           return htmlDoc;
        }



    }
}
