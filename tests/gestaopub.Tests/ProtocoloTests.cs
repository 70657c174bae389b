/*
 * Exercises the case-file protocol layer through its business classes: cases, their dispatches,
 * alerts, confidentiality records, attached and generated documents, and internal memos with their
 * recipients. The constructor saves one city hall, two sectors, one responsible holder and one
 * interested party. The helpers Caso and Despacho then build cases and dispatches that point at
 * those rows. Each test saves rows, reads them back through list, lookup and computed-name
 * methods, then changes and deletes them. Several expected counts and orders hold only if the
 * tables contain nothing but what the constructor and the test itself saved.
 */
using System;
using System.Linq;
using Business;
using EntityLayer;
using Xunit;

namespace gestaopub.Tests
{
    /// <summary>
    /// The fixture rows put ampersands and angle brackets into names and texts on purpose. The HTML
    /// tests can then check that the generated markup encodes them, while the read tests check that
    /// plain properties return them unchanged.
    /// </summary>
    public class ProtocoloTests : Db
    {
        /// <summary>
        /// CIDADE is stored lower-case here. The dispatch letter test expects it capitalised in the
        /// dateline.
        /// </summary>
        readonly PREFEITURA pm = new PREFEITURA { DESCRICAO = "Prefeitura", CIDADE = "campinas" };
        readonly SETORPREF setor = new SETORPREF { DESCRICAO = "Gabinete", TIPO = "GB" };
        readonly SETORPREF destino = new SETORPREF { DESCRICAO = "Obras & Vias", TIPO = "SC" };
        readonly PREFCARGO resp = new PREFCARGO { NOME = "Rita <Chefe>", SITUACAO = "AT" };
        readonly INTERESSADO interessado = new INTERESSADO { DESCRICAO = "Joao & Filhos" };

        /// <summary>
        /// The saves run in dependency order. The city hall is saved first so it has a
        /// CODPREFEITURA to copy onto the sectors and the holder. The sector is saved before the
        /// holder so IDSETORPREF can be assigned from it.
        /// </summary>
        public ProtocoloTests()
        {
            PrefeituraBo.Salvar(pm);
            // A single chained assignment gives both sectors and the holder the city hall key that
            // Salvar has just filled in.
            setor.CODPREFEITURA = destino.CODPREFEITURA = resp.CODPREFEITURA = pm.CODPREFEITURA;
            SetorPrefBo.Salvar(setor); SetorPrefBo.Salvar(destino);
            resp.IDSETORPREF = setor.IDSETORPREF;
            PrefCargoBo.Salvar(resp);
            InteressadoBo.Salvar(interessado);
        }

        /// <summary>
        /// Builds and saves a case with an open situation "AB", an issue date of 5 March 2024 and
        /// the destino sector as its destination, unless the caller overrides these. Objeto and
        /// Assunto hold markup characters so the HTML summary can be checked for encoding.
        /// </summary>
        Protocolo Caso(string cod, string situacao = "AB", DateTime? emissao = null, int? setorDest = null, int? pai = null)
        {
            var p = new Protocolo
            {
                CODPREFEITURA = pm.CODPREFEITURA, CodProtocolo = cod, Situacao = situacao, DtEmissao = emissao ?? new DateTime(2024, 3, 5),
                CODINTERESSADO = interessado.CODINTERESSADO, IDSETORPREF = setorDest ?? destino.IDSETORPREF, IDPREFCARGO = resp.IDPREFCARGO, IDPROTOCOLOPAI = pai,
                Objeto = "Obra <urgente>", Assunto = "Rua A & B"
            };
            // The returned instance carries the IdProtocolo assigned by Salvar. Callers rely on it
            // to link dispatches, alerts and child cases.
            ProtocoloBo.Salvar(p);
            return p;
        }

        /// <summary>
        /// Saves a dispatch sent from setor by the fixture holder, to destino by default, dated 5
        /// March 2024 unless given. GetDespachoAlertaTot and GetProtocoloEncaminha are queried
        /// against these sector roles.
        /// </summary>
        ProtocoloDesp Despacho(Protocolo p, int? dest = null, DateTime? data = null)
        {
            var d = new ProtocoloDesp
            {
                IdProtocolo = p.IdProtocolo, Data = data ?? new DateTime(2024, 3, 5), IDSETORPREF = setor.IDSETORPREF, IDPREFCARGO = resp.IDPREFCARGO,
                IDSETORPREFDEST = dest ?? destino.IDSETORPREF, DEST_NOME = "Carlos", DEST_TRATAMENTO = "Senhor", DEST_CARGO = "Diretor", Despacho = "Segue <anexo>"
            };
            ProtocoloDespBo.Salvar(d);
            return d;
        }

        [Fact]
        public void Protocolo_SaveReadListAndComputedNames()
        {
            var p = Caso("001/2024");
            var read = ProtocoloBo.getProtocolo(p.IdProtocolo);
            Assert.Equal("001/2024", read.CodProtocolo);
            Assert.Equal("Joao & Filhos", read.NomeInteressado);
            Assert.Equal("Obras & Vias", read.NomeSetorDestino);
            Despacho(p, data: new DateTime(2024, 4, 1));
            // read was fetched before the dispatch was saved, yet the test expects DataENT to
            // carry the dispatch date. The entry date must therefore be looked up when the
            // property is read, not fixed when the case is loaded.
            Assert.Equal(new DateTime(2024, 4, 1), read.DataENT);

            var list = ProtocoloBo.GetAllByCODPREFEITURA(pm.CODPREFEITURA);
            Assert.Equal("Joao & Filhos", list.Single().NomeInteressado);
            Assert.Equal("Obras & Vias", list.Single().NomeSetorDestino);
            // The list projection returns DataENT as text in day/month/year form: 1 April 2024
            // becomes "01/04/2024". The case read on its own returns a DateTime?.
            Assert.Equal("01/04/2024", list.Single().DataENT);
            Assert.Single(ProtocoloBo.GetAllByEmpresa(pm.CODPREFEITURA));
            // A city hall code with no cases yields an empty list, not null.
            Assert.Empty(ProtocoloBo.GetAllByEmpresa(pm.CODPREFEITURA + 1));
            Caso("002");
            // A case without any dispatch shows an empty string as its list entry date. Its
            // detailed read, checked on the next line, gives null instead.
            Assert.Equal("", ProtocoloBo.GetAllByEmpresa(pm.CODPREFEITURA).Single(x => x.CodProtocolo == "002").DataENT);
            // The case just opened has no dispatch yet: no date.
            Assert.Equal(new DateTime?[] { new DateTime(2024, 4, 1), null },
                ProtocoloBo.GetAllByCODPREFEITURA(pm.CODPREFEITURA).Select(v => ProtocoloBo.getProtocolo(v.IdProtocolo).DataENT));

            read.NUMPASTA = "P1"; ProtocoloBo.Alterar(read);
            Assert.Equal("P1", ProtocoloBo.getProtocolo(p.IdProtocolo).NUMPASTA);
        }

        [Fact]
        public void Protocolo_PeriodBoundsInclusiveAndNullSectorMeansAll()
        {
            var a = Caso("A", emissao: new DateTime(2024, 1, 1));
            var b = Caso("B", emissao: new DateTime(2024, 1, 31), setorDest: setor.IDSETORPREF);
            Caso("C", emissao: new DateTime(2024, 2, 1));
            var ini = new DateTime(2024, 1, 1); var fim = new DateTime(2024, 1, 31);
            // Both period bounds are inclusive: 1 and 31 January match, 1 February does not. A
            // null sector argument applies no sector filter.
            Assert.Equal(new[] { "A", "B" }, ProtocoloBo.GetAllByPrefPeriodo(pm.CODPREFEITURA, ini, fim, null).Select(x => x.CodProtocolo));
            Assert.Equal(new[] { "B" }, ProtocoloBo.GetAllByPrefPeriodo(pm.CODPREFEITURA, ini, fim, setor.IDSETORPREF).Select(x => x.CodProtocolo));
            // By sector, then by date.
            Caso("A2", emissao: new DateTime(2024, 1, 15));
            // B's sector sorts ahead of destino, so B comes first even though it was issued last.
            // Within destino, A (1 January) precedes A2 (15 January).
            Assert.Equal(new[] { "B", "A", "A2" }, ProtocoloBo.GetProtocoloByPeriodo(pm.CODPREFEITURA, ini, fim).Select(x => x.CodProtocolo));
        }

        [Fact]
        public void Protocolo_SituationListsAlertsAndForwarding()
        {
            // Four cases go to destino. B2 and B1 are open, RT1 has situation "RT" and AT1 has
            // "AT". The pending and returned lists below each pick only their own situation.
            var ab2 = Caso("B2"); var ab1 = Caso("B1"); Caso("RT1", "RT"); Caso("AT1", "AT");
            var outro = Caso("X", setorDest: setor.IDSETORPREF);
            var at = ProtocoloBo.getProtocolo(outro.IdProtocolo);
            // X moves to CODSETOR 44 with situation "AT". GetAllBySetor still returns it, so that
            // lookup does not filter on situation.
            at.CODSETOR = 44; at.Situacao = "AT"; ProtocoloBo.Alterar(at);

            // The expected B1, B2 reverses the order in which they were saved, so the pending list
            // is not in insertion order. AT1 and RT1 are left out, and so is X because it points
            // at another sector.
            Assert.Equal(new[] { "B1", "B2" }, ProtocoloBo.GetProtocoloPendente(pm.CODPREFEITURA, destino.IDSETORPREF).Select(x => x.CodProtocolo));
            Assert.Equal(2, ProtocoloBo.GetProtocoloPendenteTot(pm.CODPREFEITURA, destino.IDSETORPREF));
            Assert.Equal(new[] { "RT1" }, ProtocoloBo.GetProtocoloRetornado(pm.CODPREFEITURA, destino.IDSETORPREF).Select(x => x.CodProtocolo));
            Assert.Equal(new[] { "X" }, ProtocoloBo.GetAllBySetor(44).Select(x => x.CodProtocolo));

            // Of the three alerts on B1 (tomorrow, the day after, yesterday), only the two future
            // ones count. The alert list repeats the case once per matching alert, hence B1 twice
            // and a total of 2.
            foreach (var dt in new[] { DateTime.Now.AddDays(1), DateTime.Now.AddDays(2), DateTime.Now.AddDays(-1) })
                ProtocAlertaBo.Salvar(new ProtocAlerta { IdProtocolo = ab1.IdProtocolo, DTALERTA = dt, IdDespacho = 1 });
            Assert.Equal(new[] { "B1", "B1" }, ProtocoloBo.GetProtocoloAlerta(pm.CODPREFEITURA, destino.IDSETORPREF).Select(x => x.CodProtocolo));
            Assert.Equal(2, ProtocoloBo.GetProtocoloAlertaTot(pm.CODPREFEITURA, destino.IDSETORPREF));

            // Originated by the sector, or dispatched to it (twice: still once).
            var orig = Caso("O1", setorDest: destino.IDSETORPREF);
            // O1 is marked as originating from setor by setting IDSETORPREFORI after the save,
            // then persisting it with Alterar.
            var o = ProtocoloBo.getProtocolo(orig.IdProtocolo); o.IDSETORPREFORI = setor.IDSETORPREF; ProtocoloBo.Alterar(o);
            // Both dispatches of B2 record setor as the dispatching sector. The forwarding list
            // must still show B2 only once.
            Despacho(ab2); Despacho(ab2);
            Assert.Equal(new[] { "B2", "O1" }, ProtocoloBo.GetProtocoloEncaminha(pm.CODPREFEITURA, setor.IDSETORPREF).Select(x => x.CodProtocolo));
        }

        [Fact]
        public void Protocolo_DeleteTratadoOnlyWithoutDispatches()
        {
            var p = Caso("D1");
            Despacho(p);
            // A case that already has a dispatch is refused: the method returns false, and the
            // case and its single dispatch both remain. The second argument is not checked here.
            Assert.False(ProtocoloBo.DeleteProtocoloTratado(p, "x"));
            Assert.NotNull(ProtocoloBo.getProtocolo(p.IdProtocolo));
            Assert.Single(ProtocoloDespBo.GetAllByProtocolo(p.IdProtocolo));
            var q = Caso("D2");
            // With no dispatch, the same call returns true and the case can no longer be read.
            Assert.True(ProtocoloBo.DeleteProtocoloTratado(q, "x"));
            Assert.Null(ProtocoloBo.getProtocolo(q.IdProtocolo));
        }

        [Fact]
        public void Protocolo_PreparaHtmlSummary()
        {
            var p = Caso("H1");
            var sem = ProtocoloBo.PreparaHtml(p.IdProtocolo);
            Assert.Contains("Processo Nº: H1", sem);
            Assert.Contains("Joao &amp; Filhos", sem);
            Assert.Contains("Obra &lt;urgente&gt;", sem);
            Assert.Contains("Destinatário: Obras &amp; Vias", sem);
            Assert.Contains("Rita &lt;Chefe&gt;", sem);
            // With no attached documents, the summary has neither a table nor a page-count line.
            Assert.DoesNotContain("<table", sem);
            Assert.DoesNotContain("Quantidade de Páginas", sem);

            DocsAnexadosBo.Salvar(new Docs_Anexados { IdProtocolo = p.IdProtocolo, Descricao = "Planta <A>", NumPaginas = "3" });
            DocsAnexadosBo.Salvar(new Docs_Anexados { IdProtocolo = p.IdProtocolo, Descricao = "Memorial", NumPaginas = "4" });
            var com = ProtocoloBo.PreparaHtml(p.IdProtocolo);
            Assert.Contains("Planta &lt;A&gt;", com);
            // The page total sums NumPaginas across the case's attachments: "3" + "4" gives 7. The
            // attachment description is HTML-encoded like the other fields.
            Assert.Contains("Quantidade de Páginas: 7", com);
        }

        [Fact]
        public void ProtocoloDesp_SaveReadFamilyLastAlertsLetterAndDelete()
        {
            // This builds a three-level family in which PAI is the parent of P, and P is the
            // parent of F. OUTRO has no relation to it.
            var pai = Caso("PAI");
            var p = Caso("P", pai: pai.IdProtocolo);
            var filho = Caso("F", pai: p.IdProtocolo);
            var outro = Caso("OUTRO");
            var d1 = Despacho(pai); var d2 = Despacho(p); var d3 = Despacho(filho);
            Despacho(outro);
            // Asking for P's dispatches returns those of its parent, itself and its child, in that
            // order. OUTRO's dispatch is excluded.
            Assert.Equal(new[] { d1.IdDespacho, d2.IdDespacho, d3.IdDespacho }, ProtocoloDespBo.GetAllByProtocolo(p.IdProtocolo).Select(x => x.IdDespacho));
            Assert.Equal(4, ProtocoloDespBo.GetAll().Count);

            var d4 = Despacho(p, dest: setor.IDSETORPREF);
            // d4 is the newest dispatch of P. Every dispatch here shares the default date, so
            // "last" does not depend on Data alone.
            Assert.Equal(d4.IdDespacho, ProtocoloDespBo.getLastProtocoloDespByIdProtoc(p.IdProtocolo).IdDespacho);
            // Only d4 is addressed to setor, so the count for setor is 1. Once P's situation
            // becomes "AT", the count drops to 0, which shows that closed cases are excluded.
            Assert.Equal(1, ProtocoloDespBo.GetDespachoAlertaTot(pm.CODPREFEITURA, setor.IDSETORPREF));
            var closed = ProtocoloBo.getProtocolo(p.IdProtocolo); closed.Situacao = "AT"; ProtocoloBo.Alterar(closed);
            Assert.Equal(0, ProtocoloDespBo.GetDespachoAlertaTot(pm.CODPREFEITURA, setor.IDSETORPREF));

            // The single read fills the display fields from related rows: the case code, the
            // origin sector, the responsible holder's name and the destination sector. The view
            // list on the following lines fills the same fields.
            var read = ProtocoloDespBo.getProtocoloDesp(d2.IdDespacho);
            Assert.Equal("P", read.CodigoDoProtocolo);
            Assert.Equal("Gabinete", read.DescSetor);
            Assert.Equal("Rita <Chefe>", read.DescDirigente);
            Assert.Equal("Obras & Vias", read.DescSetorDest);
            var view = ProtocoloDespBo.GetAllByProtocolo(p.IdProtocolo).First(x => x.IdDespacho == d2.IdDespacho);
            Assert.Equal("P", view.CodigoDoProtocolo);
            Assert.Equal("Rita <Chefe>", view.DescDirigente);
            Assert.Equal("Obras & Vias", view.DescSetorDest);

            var html = ProtocoloDespBo.PreparaHtml(read);
            // The letter dateline capitalises the stored city and writes the dispatch date with a
            // Portuguese month name. The dispatch text and the sector name are HTML-encoded.
            Assert.Contains("Campinas, 5 de Março de 2024", html);
            Assert.Contains("Segue &lt;anexo&gt;", html);
            Assert.Contains("Obras &amp; Vias", html);

            read.Despacho = "Outro"; ProtocoloDespBo.Alterar(read);
            Assert.Equal("Outro", ProtocoloDespBo.getProtocoloDesp(d2.IdDespacho).Despacho);
            // There were five dispatches: d1–d4 and OUTRO's. Deleting by P's id removes only d2
            // and d4, which leaves 3. The parent's and child's dispatches survive even though
            // GetAllByProtocolo lists them for P.
            ProtocoloDespBo.DeleteProtocoloDespByIdProtocolo(p.IdProtocolo);
            Assert.Null(ProtocoloDespBo.getLastProtocoloDespByIdProtoc(p.IdProtocolo));
            Assert.Equal(3, ProtocoloDespBo.GetAll().Count);
            ProtocoloDespBo.Excluir(d1);
            Assert.Null(ProtocoloDespBo.getProtocoloDesp(d1.IdDespacho));

            PrefCargoBo.Excluir(resp);
            // When the holder row no longer exists, DescDirigente falls back to a single space
            // rather than null.
            Assert.Equal(" ", ProtocoloDespBo.getProtocoloDesp(d3.IdDespacho).DescDirigente);
        }

        [Fact]
        public void ProtocAlerta_ByCadastroAndDeleteAllOfDespacho()
        {
            var late = new ProtocAlerta { IdDespacho = 9, DTCADASTRO = new DateTime(2024, 2, 1), TIPO = "B" };
            var early = new ProtocAlerta { IdDespacho = 9, DTCADASTRO = new DateTime(2024, 1, 1), TIPO = "A" };
            ProtocAlertaBo.Salvar(late); ProtocAlertaBo.Salvar(early);
            ProtocAlertaBo.Salvar(new ProtocAlerta { IdDespacho = 8 });
            // Alerts of one dispatch come oldest DTCADASTRO first, so early ("A") precedes late
            // ("B") even though it was saved second.
            Assert.Equal(new[] { "A", "B" }, ProtocAlertaBo.GetAllByDespacho(9).Select(a => a.TIPO));
            Assert.Equal(9, ProtocAlertaBo.getAlertaByDespacho(9).IdDespacho);
            early.TIPO = "C"; ProtocAlertaBo.Alterar(early);
            Assert.Equal("C", ProtocAlertaBo.getByID(early.IDPROTOCALERTA).TIPO);
            // The bulk delete removes only dispatch 9's alerts. Dispatch 8's alert remains until
            // it is deleted by itself on the next line.
            ProtocAlertaBo.ExcluirAllByDespacho(9);
            Assert.Empty(ProtocAlertaBo.GetAllByDespacho(9));
            ProtocAlertaBo.Excluir(ProtocAlertaBo.getAlertaByDespacho(8));
            Assert.Empty(ProtocAlertaBo.GetAll());
        }

        [Fact]
        public void ProtocSigilo_OldestFirstLastAndExcluirMatchesId()
        {
            var b = new ProtocSigilo { IdProtocolo = 50, DtCadastro = new DateTime(2024, 2, 1), Situacao = "B" };
            var a = new ProtocSigilo { IdProtocolo = 50, DtCadastro = new DateTime(2024, 1, 1), Situacao = "A" };
            // Salvar and SalvarIO are used one after the other to store the two records. Both end
            // up listed for case 50.
            ProtocSigiloBo.Salvar(b); ProtocSigiloBo.SalvarIO(a);
            Assert.Equal(new[] { "A", "B" }, ProtocSigiloBo.GetAllByProtocolo(50).Select(s => s.Situacao));
            // GetLast picks the record with the latest DtCadastro, not the one saved last.
            Assert.Equal("B", ProtocSigiloBo.GetLast(50).Situacao);
            // The test expects passing case id 50 to remove nothing, while passing b's own
            // IdProtocSigilo removes b. The argument is therefore matched against the record id.
            ProtocSigiloBo.ExcluirAllByReq(50);
            Assert.Equal(2, ProtocSigiloBo.GetAll().Count);
            ProtocSigiloBo.ExcluirAllByReq(b.IdProtocSigilo);
            Assert.Equal(new[] { "A" }, ProtocSigiloBo.GetAllByProtocolo(50).Select(s => s.Situacao));
            a.Situacao = "Z"; ProtocSigiloBo.Alterar(a);
            Assert.Equal("Z", ProtocSigiloBo.getProtocSigilo(a.IdProtocSigilo).Situacao);
            ProtocSigiloBo.Excluir(a);
            Assert.Null(ProtocSigiloBo.GetLast(50));
        }

        [Fact]
        public void DocsAnexados_ListsCountsAndDeleteAllOfCase()
        {
            var x = new Docs_Anexados { IdProtocolo = 1, IdDespacho = 5, Descricao = "X" };
            DocsAnexadosBo.Salvar(x);
            DocsAnexadosBo.Salvar(new Docs_Anexados { IdProtocolo = 1, IdDespacho = 5, Descricao = "Y" });
            DocsAnexadosBo.Salvar(new Docs_Anexados { IdProtocolo = 2, Descricao = "Z" });
            Assert.Equal(new[] { "X", "Y" }, DocsAnexadosBo.GetAllByProtocolo(1).Select(d => d.Descricao));
            Assert.Equal(new[] { "X", "Y" }, DocsAnexadosBo.GetAllByDespacho(5).Select(d => d.Descricao));
            Assert.Equal(2, DocsAnexadosBo.CountByDespacho(5));
            // The test expects 2 for case 1's two documents, neither of which sets NumPaginas.
            Assert.Equal(2, DocsAnexadosBo.recuperaTotalDePaginas(1));
            x.Descricao = "W"; DocsAnexadosBo.Alterar(x);
            Assert.Equal("W", DocsAnexadosBo.getById(x.IdDoc).Descricao);
            // Only case 1's documents are removed. Case 2's single document is left for the
            // Excluir call below.
            DocsAnexadosBo.DeleteDocs_AnexadosByIdProtocolo(1);
            Assert.Empty(DocsAnexadosBo.GetAllByProtocolo(1));
            DocsAnexadosBo.Excluir(DocsAnexadosBo.GetAllByProtocolo(2).Single());
            Assert.Empty(DocsAnexadosBo.GetAll());
        }

        [Fact]
        public void DocGer_ListsLastAndComputedNames()
        {
            var p = Caso("G1");
            var d2 = new DocGer { IdProtocolo = p.IdProtocolo, CodPrefeitura = pm.CODPREFEITURA, IDSETORPREF = setor.IDSETORPREF, DtCadastro = new DateTime(2024, 2, 1), IDPREFCARGO = resp.IDPREFCARGO, Texto = "2" };
            var d1 = new DocGer { IdProtocolo = p.IdProtocolo, CodPrefeitura = pm.CODPREFEITURA, IDSETORPREF = setor.IDSETORPREF, DtCadastro = new DateTime(2024, 1, 1), Texto = "1" };
            // d2 is saved before d1 but has the later DtCadastro. The list assertions below
            // therefore show date order, and the "last" lookup shows date, not insertion.
            DocGerBo.Salvar(d2); DocGerBo.Salvar(d1);
            // A document from city hall 99 with no case is saved so the sector and city hall
            // filters can be seen excluding it.
            DocGerBo.Salvar(new DocGer { CodPrefeitura = 99, DtCadastro = DateTime.Now });
            Assert.Equal(2, DocGerBo.GetAllByProtocolo(p.IdProtocolo).Count);
            Assert.Equal(new[] { "1", "2" }, DocGerBo.getAllbyUserLoged(setor.IDSETORPREF).Select(d => d.Texto));
            Assert.Equal(new[] { "1", "2" }, DocGerBo.getAllbyPrefeitura(pm.CODPREFEITURA).Select(d => d.Texto));
            var last = DocGerBo.getLastDocGerByIdProtoc(p.IdProtocolo);
            Assert.Equal("2", last.Texto);
            Assert.Equal("G1", last.CodProtocolo);
            Assert.Equal("Rita <Chefe>", last.NomeCargo);
            // d1 has no IDPREFCARGO, so its computed holder name stays null instead of falling
            // back to a space.
            Assert.Null(DocGerBo.getDocGer(d1.IdDoc).NomeCargo);
            d1.Texto = "um"; DocGerBo.Alterar(d1);
            Assert.Equal("um", DocGerBo.getDocGer(d1.IdDoc).Texto);
            DocGerBo.DeleteDocGerByIdProtocolo(p.IdProtocolo);
            Assert.Empty(DocGerBo.GetAllByProtocolo(p.IdProtocolo));
        }

        [Fact]
        public void ComInterna_NumbersReadListsAndExcluir()
        {
            var m1 = new ComInterna { CodPrefeitura = 3, Texto = "um" };
            var m2 = new ComInterna { CodPrefeitura = 3, Texto = "dois" };
            var m3 = new ComInterna { CodPrefeitura = 4, Texto = "outra" };
            ComInternaBo.Salvar(m1); ComInternaBo.Salvar(m2); ComInternaBo.Salvar(m3);
            // CodComInterna counts per city hall: memos of city hall 3 get 1 and 2, and the first
            // memo of city hall 4 gets 1 again. AnoComInterna is set to the current year.
            Assert.Equal(new int?[] { 1, 2 }, ComInternaBo.GetAllByEmpresa(3).Select(m => m.CodComInterna));
            Assert.Equal(1, ComInternaBo.getComInterna(m3.IdComInterna).CodComInterna);
            Assert.Equal(DateTime.Now.Year, m1.AnoComInterna);

            var r1 = new ComInterna2 { IdComInterna = m1.IdComInterna, IDPREFCARGO = 7, Lido = "S" };
            ComInterna2Bo.Salvar(r1);
            // Salvar resets Lido to "N" even when the caller passes "S", so every new recipient
            // row starts unread.
            Assert.Equal("N", r1.Lido);
            ComInterna2Bo.Salvar(new ComInterna2 { IdComInterna = m2.IdComInterna, IDPREFCARGO = 7 });
            ComInterna2Bo.Salvar(new ComInterna2 { IdComInterna = m2.IdComInterna, IDPREFCARGO = 8 });
            // Holder 7 has one unread row for each memo, giving 2. After the m1 row is marked "S"
            // the count drops to 1, and GetAllByDest splits the memos by the read flag.
            Assert.Equal(2, ComInternaBo.GetCountAllByDest(7));
            var lido = ComInterna2Bo.getByDirigente(m1.IdComInterna, 7);
            lido.Lido = "S"; ComInterna2Bo.Alterar(lido);
            Assert.Equal(new[] { "um" }, ComInternaBo.GetAllByDest(7, true).Select(m => m.Texto));
            Assert.Equal(new[] { "dois" }, ComInternaBo.GetAllByDest(7, false).Select(m => m.Texto));
            Assert.Equal(1, ComInternaBo.GetCountAllByDest(7));

            ComInternaBo.Excluir(m2);
            Assert.Null(ComInternaBo.getComInterna(m2.IdComInterna));
            Assert.Empty(ComInterna2Bo.GetAllByComInterna(m2.IdComInterna));
            // Deleting m2 also removed its recipient rows. A second delete of the same memo throws
            // exactly System.Exception, because Assert.Throws does not accept subclasses.
            Assert.Throws<Exception>(() => ComInternaBo.Excluir(m2));
            m1.Texto = "1"; ComInternaBo.Alterar(m1);
            Assert.Equal("1", ComInternaBo.getComInterna(m1.IdComInterna).Texto);
        }

        [Fact]
        public void ComInterna2_ReadsAndDeleteAllOfMemo()
        {
            ComInterna2Bo.Salvar(new ComInterna2 { IdComInterna = 1, IDPREFCARGO = 7 });
            ComInterna2Bo.Salvar(new ComInterna2 { IdComInterna = 1, IDPREFCARGO = 8 });
            ComInterna2Bo.Salvar(new ComInterna2 { IdComInterna = 2, IDPREFCARGO = 8 });
            var r = ComInterna2Bo.getByDirigente(1, 8);
            Assert.Equal(r.IdComInterna2, ComInterna2Bo.getComInterna2(r.IdComInterna2).IdComInterna2);
            // Removes both recipients of memo 1. Memo 2's single recipient is what GetAll still
            // returns.
            ComInterna2Bo.ExcluirAllByComInterna(1);
            Assert.Empty(ComInterna2Bo.GetAllByComInterna(1));
            Assert.Single(ComInterna2Bo.GetAll());
        }
    }
}
