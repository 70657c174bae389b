/*
 * Exercises the business classes for document templates and their variables, template visibility
 * by municipality and sector, programmes with their follow-ups, and attachments, tenders, payroll
 * and legislation. Each test inherits the Db constructor, so it runs on truncated tables with
 * identities restarted at 1. That is why literal ids such as 1, 2 or 99 can name rows that were
 * never created. Rows are saved through Salvar and read back, so assertions on sequence record the
 * ordering each query is expected to return.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Business;
using EntityLayer;
using Xunit;

namespace gestaopub.Tests
{
    public class ProgramaTests : Db
    {
        /// <summary>
        /// The hint is the name prefixed with "dica ", which gives hint lookups a known value.
        /// ORDEM feeds the ordering GetAll is expected to use.
        /// </summary>
        DOCVARIAVEIS Var(string nome, int ordem)
        {
            var v = new DOCVARIAVEIS { NOME = nome, ORDEM = ordem, DICA = "dica " + nome };
            DocVariaveisBo.Salvar(v);
            return v;
        }

        [Fact]
        public void Documento_LinksTheVariablesInItsText()
        {
            // #CPF# is saved but never appears in the text, so it must not be linked. Links come
            // back in the order the variables were saved, not by ORDEM and not by position in the
            // text.
            var nome = Var("#NOME#", 2); var data = Var("#DATA#", 1); Var("#CPF#", 3);
            var tipo = new DOCTIPO { DESCRICAO = "Oficio" };
            DocTipoBo.Salvar(tipo);
            var doc = new DOCUMENTO { DESCRICAO = "Oficio", TIPO = "OF", IDDOCTIPO = tipo.IDDOCTIPO, TEXTO = "#DATA# Prezado #NOME#" };
            DocumentoBo.Salvar(doc);
            Assert.Equal(new[] { nome.IDVAR, data.IDVAR }, DocVarDocBo.GetAllByDoc(doc.IDDOCUMENTO).Select(l => l.IDVAR));
            Assert.Equal("Oficio", DocumentoBo.getDocumento(doc.IDDOCUMENTO).DescTipoDoc);

            // Alterar with new text is expected to re-link. #NOME# is gone from the text, so only
            // #DATA# stays linked.
            doc.TEXTO = "#DATA#, sem nome";
            DocumentoBo.Alterar(doc);
            Assert.Equal(new[] { data.IDVAR }, DocVarDocBo.GetAllByDoc(doc.IDDOCUMENTO).Select(l => l.IDVAR));
            Assert.Equal("#DATA#, sem nome", DocumentoBo.getDocumento(doc.IDDOCUMENTO).TEXTO);
            DocumentoBo.Excluir(doc);
            Assert.Empty(DocumentoBo.GetAll());
        }

        [Fact]
        public void Documento_VisibilityByMunicipalityAndSector()
        {
            // One template has no municipality row and is open to all. One is tied to municipality
            // 1, and one to municipality 1 plus sector 5. The ME template must never appear in an
            // OF query.
            var todos = new DOCUMENTO { DESCRICAO = "B Todos", TIPO = "OF" };
            var soPref = new DOCUMENTO { DESCRICAO = "A Prefeitura 1", TIPO = "OF" };
            var soSetor = new DOCUMENTO { DESCRICAO = "C Setor 5", TIPO = "OF" };
            var outroTipo = new DOCUMENTO { DESCRICAO = "Memo", TIPO = "ME" };
            foreach (var d in new[] { todos, soPref, soSetor, outroTipo }) DocumentoBo.Salvar(d);
            DocOrgaoBo.Salvar(new DOCORGAO { IDDOCUMENTO = soPref.IDDOCUMENTO, IDPREFEITURA = 1 });
            var org = new DOCORGAO { IDDOCUMENTO = soSetor.IDDOCUMENTO, IDPREFEITURA = 1 };
            DocOrgaoBo.Salvar(org);
            DocOrgaoSetorBo.Salvar(new DOCORGAOSETOR { IDDOCUMENTO = soSetor.IDDOCUMENTO, IDDOCORGAO = org.IDDOCORGAO, IDPREFSETOR = 5 });

            // Results are expected sorted by DESCRICAO, which the A, B and C prefixes make
            // visible.
            Func<int?, int?, string[]> vis = (p, s) => DocumentoBo.GetAllByTipo("OF", p, s).Select(d => d.DESCRICAO).ToArray();
            Assert.Equal(new[] { "A Prefeitura 1", "B Todos", "C Setor 5" }, vis(1, 5));
            // Sector 6 loses the sector-bound template but keeps the municipality-wide one.
            // Municipality 2 sees only the open template.
            Assert.Equal(new[] { "A Prefeitura 1", "B Todos" }, vis(1, 6));
            Assert.Equal(new[] { "B Todos" }, vis(2, 5));
        }

        [Fact]
        public void DocVariaveis_ReadsOrdersAndProcessaTexto()
        {
            // #B# and #C# share ORDEM 1, so GetAll's order B, C, A sorts by ORDEM and then by save
            // order. GetAllByAlpha sorts by name.
            var b = Var("#B#", 1); var a = Var("#A#", 2); var c = Var("#C#", 1);
            Assert.Equal(b.IDVAR, DocVariaveisBo.getDocVarByNome("#B#").IDVAR);
            Assert.Equal("#A#", DocVariaveisBo.getDocVar(a.IDVAR).NOME);
            Assert.Equal("dica #C#", DocVariaveisBo.getDocVarDica(c.IDVAR));
            Assert.Equal(new[] { "#B#", "#C#", "#A#" }, DocVariaveisBo.GetAll().Select(v => v.NOME));
            Assert.Equal(new[] { "#A#", "#B#", "#C#" }, DocVariaveisBo.GetAllByAlpha().Select(v => v.NOME));
            a.DICA = "x"; DocVariaveisBo.Alterar(a);
            Assert.Equal("x", DocVariaveisBo.getDocVarDica(a.IDVAR));

            // ProcessaTexto replaces each Variavel with its Conteudo, row by row. The #A# brought
            // in by #B#'s value arrives after #A# was already replaced, so it stays literal: "Sr.
            // Ana, em #A# de Campinas: Ana".
            var doc = new DOCUMENTO { TEXTO = "Sr. #A#, em #B#: #A#" };
            DocumentoBo.Salvar(doc);
            var dt = new DataTable();
            dt.Columns.Add("Variavel"); dt.Columns.Add("Conteudo");
            dt.Rows.Add("#A#", "Ana"); dt.Rows.Add("#B#", "#A# de Campinas");
            Assert.Equal("Sr. Ana, em Ana de Campinas: Ana".Replace("Ana de", "#A# de"), DocVariaveisBo.ProcessaTexto(doc.IDDOCUMENTO, dt));
            DocVariaveisBo.Excluir(c);
            Assert.Equal(2, DocVariaveisBo.GetAll().Count);
        }

        [Fact]
        public void DocVarDoc_ByTemplateByVarAndDeleteAll()
        {
            // Links use literal ids with no document or variable rows behind them. IDVAR 2 is
            // listed before 3 even though 3 was saved first.
            var l = new DOCVARDOC { IDDOCUMENTO = 1, IDVAR = 3 };
            DocVarDocBo.Salvar(l);
            DocVarDocBo.Salvar(new DOCVARDOC { IDDOCUMENTO = 1, IDVAR = 2 });
            DocVarDocBo.Salvar(new DOCVARDOC { IDDOCUMENTO = 2, IDVAR = 2 });
            Assert.Equal(new[] { 2, 3 }, DocVarDocBo.GetAllByDoc(1).Select(x => x.IDVAR));
            Assert.Equal(l.IDDOCVARDOC, DocVarDocBo.getDocVarDoc(1, 3).IDDOCVARDOC);
            l.IDVAR = 4; DocVarDocBo.Alterar(l);
            Assert.Equal(4, DocVarDocBo.getDocVar(l.IDDOCVARDOC).IDVAR);
            // Only document 1's links are cleared. Document 2's link is then removed singly, found
            // by document and variable.
            DocVarDocBo.ExcluirAllByDoc(1);
            Assert.Empty(DocVarDocBo.GetAllByDoc(1));
            DocVarDocBo.Excluir(DocVarDocBo.getDocVarDoc(2, 2));
            Assert.Empty(DocVarDocBo.GetAllByDoc(2));
        }

        [Fact]
        public void DocOrgaoAndSetor_CountsListsAndDescriptions()
        {
            // The municipality and sector are saved first so their generated ids can fill the link
            // rows. The second organ row points at municipality 99, which has no row.
            var pm = new PREFEITURA { DESCRICAO = "Campinas" };
            PrefeituraBo.Salvar(pm);
            var setor = new SETORPREF { DESCRICAO = "Saude", CODPREFEITURA = pm.CODPREFEITURA };
            SetorPrefBo.Salvar(setor);
            var o = new DOCORGAO { IDDOCUMENTO = 1, IDPREFEITURA = pm.CODPREFEITURA };
            DocOrgaoBo.Salvar(o);
            DocOrgaoBo.Salvar(new DOCORGAO { IDDOCUMENTO = 1, IDPREFEITURA = 99 });
            Assert.Equal(2, DocOrgaoBo.GetCountByDoc(1));
            Assert.Equal(1, DocOrgaoBo.GetCountByOrgao(1, pm.CODPREFEITURA));
            Assert.Equal("Campinas", DocOrgaoBo.getDocVarDoc(1, pm.CODPREFEITURA).DescPrefeitura);
            // A missing municipality gives a null DescPrefeitura. GetAllByDoc keeps save order.
            Assert.Null(DocOrgaoBo.getDocVarDoc(1, 99).DescPrefeitura);
            Assert.Equal(new int?[] { pm.CODPREFEITURA, 99 }, DocOrgaoBo.GetAllByDoc(1).Select(x => x.IDPREFEITURA));

            var s = new DOCORGAOSETOR { IDDOCUMENTO = 1, IDDOCORGAO = o.IDDOCORGAO, IDPREFSETOR = setor.IDSETORPREF };
            DocOrgaoSetorBo.Salvar(s);
            // This row belongs to document 2 and to organ 77, which doesn't exist. GetAllBySetor
            // counts it because it ignores the document, but the document-1 counts do not.
            DocOrgaoSetorBo.Salvar(new DOCORGAOSETOR { IDDOCUMENTO = 2, IDDOCORGAO = 77, IDPREFSETOR = setor.IDSETORPREF });
            Assert.Equal(1, DocOrgaoSetorBo.GetCountByDoc(1));
            Assert.Equal(1, DocOrgaoSetorBo.GetCountBySetor(1, setor.IDSETORPREF));
            Assert.Equal(0, DocOrgaoSetorBo.GetCountBySetor(1, 999));
            Assert.Equal(2, DocOrgaoSetorBo.GetAllBySetor(setor.IDSETORPREF).Count);
            Assert.Equal("Saude", DocOrgaoSetorBo.getDocById(s.IDDOCORGAOSETOR).DescSetor);
            // Deleting the sector leaves the link row in place, and DescSetor then reads null.
            SetorPrefBo.Excluir(setor);
            Assert.Null(DocOrgaoSetorBo.getDocById(s.IDDOCORGAOSETOR).DescSetor);
            Assert.Single(DocOrgaoSetorBo.GetAllByDocOrgao(o.IDDOCORGAO));
            Assert.Single(DocOrgaoSetorBo.GetAllByDoc(1));
            DocOrgaoSetorBo.ExcluirAllByDocOrgao(o.IDDOCORGAO);
            DocOrgaoSetorBo.ExcluirAllByDoc(2);
            Assert.Empty(DocOrgaoSetorBo.GetAllBySetor(setor.IDSETORPREF));
            DocOrgaoBo.ExcluirAllByDoc(1);
            Assert.Equal(0, DocOrgaoBo.GetCountByDoc(1));
        }

        /// <summary>
        /// IDORGAOFED 0 matches no agency because identities start at 1, so NomeOrgao resolves only
        /// once a test sets a real agency.
        /// </summary>
        PREFPROGRAMA Programa(int pref, string sit, DateTime ini, DateTime fim, int? setor = null, DateTime? cad = null)
        {
            var p = new PREFPROGRAMA { CODPREFEITURA = pref, SITUACAO = sit, DTINI = ini, DTFIM = fim, IDSETORPREF = setor, DTCADASTRO = cad, IDORGAOFED = 0, IDPROGRAMASIT = "AB" };
            PrefProgramaBo.Salvar(p);
            return p;
        }

        [Fact]
        public void PrefPrograma_ListsPeriodTotalsDeleteAndDescriptions()
        {
            var org = new ORGAOFEDERAL { DESCRICAO = "FNDE" };
            OrgaoFederalBo.Salvar(org);
            ProgramaSitBo.Salvar(new PREFPROGRAMASIT { IDPROGRAMASIT = "AB", DESCRICAO = "Aberto" });
            var jan = new DateTime(2024, 1, 1); var dez = new DateTime(2024, 12, 31);
            // p1 and p2 are open (AB) and p3 and the next programme are closed (FE). The last
            // programme belongs to municipality 2 and is left out of every municipality-1 query.
            var p1 = Programa(1, "AB", jan, dez, 2, new DateTime(2024, 2, 1));
            var p2 = Programa(1, "AB", jan.AddMonths(1), dez.AddMonths(-1), 2, new DateTime(2024, 1, 1));
            var p3 = Programa(1, "FE", jan, dez, 1);
            Programa(1, "FE", jan, dez.AddDays(1));
            Programa(2, "AB", jan, dez);

            Assert.Equal(4, PrefProgramaBo.GetAllByEmpresa(1).Count);
            Assert.Equal(4, PrefProgramaBo.GetAllByCODPREFEITURA(1).Count);
            // Pending means the AB programmes. p1 precedes p2 even though p2 has the earlier
            // DTCADASTRO.
            Assert.Equal(new[] { p1.IDPREFPROGRAMA, p2.IDPREFPROGRAMA }, PrefProgramaBo.GetPrefProgramaPendente(1).Select(p => p.IDPREFPROGRAMA));
            Assert.Equal(2, PrefProgramaBo.GetPrefProgramaPendenteTot(1));
            // The programme ending a day past dez falls outside the period. The other three come
            // back in reverse save order.
            Assert.Equal(new[] { p3.IDPREFPROGRAMA, p2.IDPREFPROGRAMA, p1.IDPREFPROGRAMA }, PrefProgramaBo.GetPrefProgramaByPeriodo(1, jan, dez).Select(p => p.IDPREFPROGRAMA));

            PrefPrograma2Bo.Salvar(new PREFPROGRAMA2 { IDPREFPROGRAMA = p1.IDPREFPROGRAMA, DTSITUACAO = jan, DTCADASTRO = jan, TEXTO = "velho", IDPROGRAMASIT = "AB" });
            PrefPrograma2Bo.Salvar(new PREFPROGRAMA2 { IDPREFPROGRAMA = p1.IDPREFPROGRAMA, DTSITUACAO = dez.AddDays(1), DTCADASTRO = dez, TEXTO = "novo" });
            Assert.Equal(1, PrefProgramaBo.GetPrefProgramaByPeriodoTot(1, jan, dez));

            var read = PrefProgramaBo.getPrefPrograma(p1.IDPREFPROGRAMA);
            // Re-reading fills the descriptions: the agency name, status AB as Aberto, and
            // modality CV as Convênio. DescUltima takes the follow-up that is later in both dates.
            read.IDORGAOFED = org.IDORGAOFED; read.MODALIDADE = "CV"; PrefProgramaBo.Alterar(read);
            read = PrefProgramaBo.getPrefPrograma(p1.IDPREFPROGRAMA);
            Assert.Equal("FNDE", read.NomeOrgao);
            Assert.Equal("Aberto", read.DescSit);
            Assert.Equal("Convênio", read.DescModal);
            Assert.Equal("novo", read.DescUltima);

            // A programme with follow-ups is not deleted, and its follow-ups stay. p2 has none, so
            // it is deleted.
            Assert.False(PrefProgramaBo.DeletePrefPrograma(read));
            Assert.Equal(2, PrefPrograma2Bo.GetAllByPrograma(p1.IDPREFPROGRAMA).Count);
            Assert.True(PrefProgramaBo.DeletePrefPrograma(p2));
            Assert.Null(PrefProgramaBo.getPrefPrograma(p2.IDPREFPROGRAMA));
        }

        [Fact]
        public void PrefPrograma2_ByProgrammePeriodLastAndDeleteAll()
        {
            ProgramaSitBo.Salvar(new PREFPROGRAMASIT { IDPROGRAMASIT = "EX", DESCRICAO = "Em execucao" });
            var jan = new DateTime(2024, 1, 1); var fev = new DateTime(2024, 2, 1);
            var p = Programa(1, "AB", jan, jan);
            var outra = Programa(2, "AB", jan, jan);
            PREFPROGRAMA2 F(PREFPROGRAMA pr, DateTime sit, DateTime cad, string texto)
            {
                var f = new PREFPROGRAMA2 { IDPREFPROGRAMA = pr.IDPREFPROGRAMA, DTSITUACAO = sit, DTCADASTRO = cad, TEXTO = texto, IDPROGRAMASIT = "EX" };
                PrefPrograma2Bo.Salvar(f);
                return f;
            }
            // For p, b has the later situation date, a the later registration date, and fora falls
            // a day past fev. outra belongs to municipality 2.
            F(p, fev, jan, "b"); F(p, jan, fev, "a"); F(p, fev.AddDays(1), jan, "fora"); F(outra, jan, jan, "outra");
            var read = PrefPrograma2Bo.GetAllByPrograma(p.IDPREFPROGRAMA);
            Assert.Equal(3, read.Count);
            Assert.All(read, f => Assert.Equal(p.IDPREFPROGRAMA, f.PREFPROGRAMA.IDPREFPROGRAMA));
            // The period filter uses DTSITUACAO from jan to fev inclusive, which drops fora and
            // outra.
            Assert.Equal(new[] { "a", "b" }, PrefPrograma2Bo.GetPrefPrograma2ByPeriodo(1, jan, fev).Select(f => f.TEXTO));
            // The last follow-up is chosen by latest DTCADASTRO, so it is a, not b.
            var last = PrefPrograma2Bo.getLastPrefPrograma2ByIdProtoc(p.IDPREFPROGRAMA);
            Assert.Equal("a", last.TEXTO);
            Assert.Equal("Em execucao", last.DescSit);

            var pr = PrefProgramaBo.getPrefPrograma(p.IDPREFPROGRAMA);
            // The follow-up was read before this Alterar, yet its NumConvenio and NumCtRepasse are
            // expected to show the new programme values.
            pr.NUMCONVENIO = "CV1"; pr.NUMCTREPASSE = "CR1"; PrefProgramaBo.Alterar(pr);
            Assert.Equal("CV1", last.NumConvenio);
            Assert.Equal("CR1", last.NumCtRepasse);
            last.TEXTO = "z"; PrefPrograma2Bo.Alterar(last);
            Assert.Equal("z", PrefPrograma2Bo.getPrefPrograma2(last.IDPREFPROGRAMA2).TEXTO);

            // Only outra, from the other programme, survives.
            PrefPrograma2Bo.DeletePrefPrograma2ByIdPrograma(p.IDPREFPROGRAMA);
            Assert.Empty(PrefPrograma2Bo.GetAllByPrograma(p.IDPREFPROGRAMA));
            Assert.Single(PrefPrograma2Bo.GetAll());
        }

        [Fact]
        public void Anexos_FilesDeletedWithTheirRows()
        {
            // Each attachment file is written into a fresh temporary directory, so its deletion
            // can be checked on disk.
            var dir = Directory.CreateTempSubdirectory().FullName;
            string Arq(string name) { var f = Path.Combine(dir, name); File.WriteAllText(f, "x"); return f; }

            var a = new PREFPROGRAMAANEXO { IDPREFPROGRAMA = 1, ARQUIVO = Arq("p1.pdf"), TIPO = "05" };
            PrefProgramaAnexoBo.Salvar(a);
            var keep = Arq("p2.pdf");
            PrefProgramaAnexoBo.Salvar(new PREFPROGRAMAANEXO { IDPREFPROGRAMA = 1, ARQUIVO = keep });
            // The count covers both attachment rows of programme 1. Type 05 describes as Fotos e
            // Imagens.
            Assert.Equal(2, PrefProgramaAnexoBo.recuperaTotalDePaginas(1));
            Assert.Equal("Fotos e Imagens", PrefProgramaAnexoBo.getById(a.IDANEXO).DescModal);
            // Excluir deletes the row's file, but the bulk delete by programme removes only rows,
            // so p2.pdf survives.
            PrefProgramaAnexoBo.Excluir(a);
            Assert.False(File.Exists(a.ARQUIVO));
            PrefProgramaAnexoBo.DeletePREFPROGRAMAANEXOByIDPREFPROGRAMA(1);
            Assert.Empty(PrefProgramaAnexoBo.GetAllByProtocolo(1));
            Assert.True(File.Exists(keep));

            // Only the CT tender is listed as contracted. GetAllByEmpresa still returns both.
            var licita = new PREFLICITA { CODPREFEITURA = 1, SITUACAO = "CT", NUMERO = "1" };
            PrefLicitaBo.Salvar(licita);
            PrefLicitaBo.Salvar(new PREFLICITA { CODPREFEITURA = 1, SITUACAO = "AB" });
            Assert.Equal(new[] { "1" }, PrefLicitaBo.GetAllByCODPREFEITURAContratada(1).Select(l => l.NUMERO));
            Assert.Equal(2, PrefLicitaBo.GetAllByEmpresa(1).Count);
            // Tender attachments store a bare file name. The other two rows name a missing file
            // and no file at all.
            var an = new PREFLICITAANEXO { IDPREFLICITA = licita.IDPREFLICITA, ARQUIVO = "l1.pdf" };
            Arq("l1.pdf");
            PrefLicitaAnexoBo.Salvar(an);
            PrefLicitaAnexoBo.Salvar(new PREFLICITAANEXO { IDPREFLICITA = licita.IDPREFLICITA, ARQUIVO = "missing.pdf" });
            PrefLicitaAnexoBo.Salvar(new PREFLICITAANEXO { IDPREFLICITA = licita.IDPREFLICITA });
            // A tender with attachments is refused. ExcluirAllByLicita resolves names against dir
            // and clears all three rows, and the tender can then be deleted.
            Assert.False(PrefLicitaBo.DeletePrefLicita(licita));
            Assert.NotNull(PrefLicitaBo.getPrefLicita(licita.IDPREFLICITA));
            Assert.Equal(3, PrefLicitaAnexoBo.recuperaTotalDePaginas(licita.IDPREFLICITA));
            PrefLicitaAnexoBo.ExcluirAllByLicita(licita.IDPREFLICITA, dir);
            Assert.False(File.Exists(Path.Combine(dir, "l1.pdf")));
            Assert.Empty(PrefLicitaAnexoBo.GetAllByLicita(licita.IDPREFLICITA));
            Assert.True(PrefLicitaBo.DeletePrefLicita(licita));
            Assert.Null(PrefLicitaBo.getPrefLicita(licita.IDPREFLICITA));

            var solo = new PREFLICITAANEXO { IDPREFLICITA = 9, ARQUIVO = Arq("s.pdf") };
            PrefLicitaAnexoBo.Salvar(solo);
            PrefLicitaAnexoBo.Excluir(solo);
            Assert.False(File.Exists(solo.ARQUIVO));
            Assert.Null(PrefLicitaAnexoBo.getById(solo.IDLICITAANEXO));
        }

        [Fact]
        public void FolhaAndLegislacao_ByMunicipalityInIdOrder()
        {
            // f2 is built first but saved second, so jan, fev follows save order, not construction
            // or alphabetical order.
            var f2 = new PREFFOLHA { CODPREFEITURA = 1, DESCRICAO = "fev" };
            PrefFolhaBo.Salvar(new PREFFOLHA { CODPREFEITURA = 1, DESCRICAO = "jan" });
            PrefFolhaBo.Salvar(f2);
            PrefFolhaBo.Salvar(new PREFFOLHA { CODPREFEITURA = 2, DESCRICAO = "outra" });
            Assert.Equal(new[] { "jan", "fev" }, PrefFolhaBo.GetAllByEmpresa(1).Select(f => f.DESCRICAO));
            Assert.Equal(new[] { "jan", "fev" }, PrefFolhaBo.GetAllByCODPREFEITURA(1).Select(f => f.DESCRICAO));
            f2.MES = 2; PrefFolhaBo.Alterar(f2);
            Assert.Equal(2, PrefFolhaBo.getPrefFolha(f2.IDFOLHA).MES);
            Assert.True(PrefFolhaBo.DeletePrefFolha(f2));
            Assert.Single(PrefFolhaBo.GetAllByEmpresa(1));

            // Legislation follows the same pattern: save order per municipality, with Alterar and
            // a single delete.
            var l2 = new PREFLEGISLA { CODPREFEITURA = 1, DESCRICAO = "Lei 2" };
            PrefLegislaBo.Salvar(new PREFLEGISLA { CODPREFEITURA = 1, DESCRICAO = "Lei 1" });
            PrefLegislaBo.Salvar(l2);
            PrefLegislaBo.Salvar(new PREFLEGISLA { CODPREFEITURA = 2, DESCRICAO = "Outra" });
            Assert.Equal(new[] { "Lei 1", "Lei 2" }, PrefLegislaBo.GetAllByEmpresa(1).Select(l => l.DESCRICAO));
            Assert.Equal(new[] { "Lei 1", "Lei 2" }, PrefLegislaBo.GetAllByCODPREFEITURA(1).Select(l => l.DESCRICAO));
            l2.ANO = 2024; PrefLegislaBo.Alterar(l2);
            Assert.Equal(2024, PrefLegislaBo.getPrefLegisla(l2.IDLEGISLA).ANO);
            PrefLegislaBo.Excluir(l2);
            Assert.Single(PrefLegislaBo.GetAllByEmpresa(1));
        }
    }
}
