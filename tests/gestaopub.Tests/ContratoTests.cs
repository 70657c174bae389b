/*
 * Tests the business-object classes for contracts, supply orders, invoices, suppliers, the item
 * catalogue, units and the item-listing queries. xUnit creates a new instance for each test, so
 * the constructor saves one supplier, a group, a subgroup and two items before every test. The
 * helpers Novo and Ordem then add contracts with their items and orders with one line each. Keys
 * such as IdContrato or CodItem are read back from objects after Salvar, so each object is saved
 * before anything that refers to it is built. Assertions on exact ids and codes hold only when
 * these start from 1 in each test.
 */
using System;
using System.Linq;
using Business;
using EntityLayer;
using Xunit;

namespace gestaopub.Tests
{
    public class ContratoTests : Db
    {
        /// <summary>
        /// forn is the first supplier of municipality 1 in every test, which puts any later
        /// supplier saved there second.
        /// </summary>
        readonly FORNECEDOR forn = new FORNECEDOR { IDEMPRESA = 1, NOME = "Papelaria", FANTASIA = "Pap" };
        readonly EstGrupo grupo = new EstGrupo { Descricao = "Escritorio", TpProdServ = "P" };
        readonly EstSubGrupo sub = new EstSubGrupo { Descricao = "Papeis" };
        /// <summary>
        /// papel belongs to company 1 and caneta to company 2. Only papel gets a group, a subgroup
        /// and a unit code, and the listings filtered by company or group tell the two apart this
        /// way.
        /// </summary>
        readonly Items papel = new Items { Descricao = "Papel A4", Complemento = "Resma", CodUnd = "CX", IdEmpresa = 1 };
        readonly Items caneta = new Items { Descricao = "Caneta", Complemento = "Azul", IdEmpresa = 2 };

        public ContratoTests()
        {
            FornecedorBo.Salvar(forn);
            EstGrupoBo.Salvar(grupo);
            sub.IdGrupo = grupo.IdGrupo;
            EstSubGrupoBo.Salvar(sub);
            // Group and subgroup keys exist only after their Salvar calls, so papel's links are
            // set here and not in its initializer; caneta stays without a group.
            papel.IdGrupo = grupo.IdGrupo; papel.CodGrupo = sub.CodGrupo;
            ItemsBo.Salvar(papel); ItemsBo.Salvar(caneta);
        }

        /// <summary>
        /// Saves the contract first so IdContrato exists, then saves one ContratoItems row per
        /// tuple with its quantity, its unit price and marca "M". With no tuples the contract has
        /// no items.
        /// </summary>
        Contrato Novo(int pref, string num, params (Items it, decimal qtde, decimal prc)[] itens)
        {
            var c = new Contrato { CodPrefeitura = pref, IDFORN = forn.IDFORN, NumContrato = num };
            ContratoBo.Salvar(c);
            foreach (var i in itens) ContratoItemsBo.Salvar(new ContratoItems { IdContrato = c.IdContrato, CodItem = i.it.CodItem, Qtde = i.qtde, PrcUnit = i.prc, marca = "M" });
            return c;
        }

        /// <summary>
        /// sit becomes the order's Situacao; the tests pass "AT", "CA" and "EN" and expect
        /// different counts and delete results for each.
        /// </summary>
        OrdemForn Ordem(Contrato c, string sit, Items it, decimal qtde)
        {
            var o = new OrdemForn { CodPrefeitura = c.CodPrefeitura, IDFORN = forn.IDFORN, IdContrato = c.IdContrato, Situacao = sit };
            OFBo.Salvar(o);
            OF2Bo.Salvar(new OrdemForn2 { IdOrdemForn = o.IdOrdemForn, CodItem = it.CodItem, QtdeAut = qtde });
            return o;
        }

        [Fact]
        public void Contrato_SalvarListsValorTotalAndExcluir()
        {
            // c1 gets number "B" and is saved first, and c2 gets "A" and is saved second, so a
            // listing in id order differs from one in number order.
            var c1 = Novo(1, "B", (papel, 10, 2.5m), (caneta, 4, 1));
            var c2 = Novo(1, "A");
            // Id 2 for the second contract holds only if contract ids count from 1 in each test.
            Assert.Equal(2, c2.IdContrato);
            var read = ContratoBo.getContrato(c1.IdContrato);
            // Novo never sets Situacao, so "AT" has to come from saving or from the entity's
            // default.
            Assert.Equal("AT", read.Situacao);
            Assert.Equal("Papelaria", read.NomeForn);
            // 10 × 2.5 + 4 × 1 = 25 + 4 = 29, so ValorTotal is expected to sum quantity times unit
            // price over the contract's items; c2 has none and gives 0.
            Assert.Equal(29m, read.ValorTotal);
            Assert.Equal(0m, ContratoBo.getContrato(c2.IdContrato).ValorTotal);
            // By company the contracts come in id order (1, 2); by supplier they come in number
            // order ("A" before "B").
            Assert.Equal(new[] { 1, 2 }, ContratoBo.GetAllByEmpresa(1).Select(c => c.IdContrato));
            Assert.Equal(new[] { "A", "B" }, ContratoBo.GetAllByForn(forn.IDFORN, 1).Select(c => c.NumContrato));
            Assert.All(ContratoBo.GetAllByReq(forn.IDFORN), c => Assert.Equal("Papelaria", c.NomeForn));

            read.DtIni = new DateTime(2024, 1, 1); ContratoBo.Alterar(read);
            Assert.Equal(new DateTime(2024, 1, 1), ContratoBo.getContrato(c1.IdContrato).DtIni);

            // Deleting a contract is expected to delete its items too.
            ContratoBo.Excluir(ContratoBo.getContrato(c1.IdContrato));
            Assert.Null(ContratoBo.getContrato(c1.IdContrato));
            Assert.Empty(ContratoItemsBo.GetAllByContrato(c1.IdContrato));
            var enc = ContratoBo.getContrato(c2.IdContrato);
            // With Situacao "EN" deletion must throw, and Assert.Throws<Exception> passes only for
            // exactly System.Exception, not for a derived type; the contract must then still
            // exist.
            enc.Situacao = "EN"; ContratoBo.Alterar(enc);
            Assert.Throws<Exception>(() => ContratoBo.Excluir(enc));
            Assert.NotNull(ContratoBo.getContrato(c2.IdContrato));
        }

        [Fact]
        public void Contrato_FirstContractsOfTwoMunicipalitiesKeepTheirItems()
        {
            // Both municipalities get a contract numbered "001"; each must keep its own id and
            // only its own item.
            var c1 = Novo(1, "001", (papel, 1, 1));
            var c2 = Novo(2, "001", (caneta, 2, 1));
            Assert.NotEqual(c1.IdContrato, c2.IdContrato);
            Assert.Equal(new int?[] { papel.CodItem }, ContratoItemsBo.GetAllByContrato(c1.IdContrato).Select(i => i.CodItem));
            Assert.Equal(new int?[] { caneta.CodItem }, ContratoItemsBo.GetAllByContrato(c2.IdContrato).Select(i => i.CodItem));
        }

        [Fact]
        public void ContratoItems_ReadsQuantitiesAndDeleteAll()
        {
            var c = Novo(1, "C", (papel, 10, 1));
            // Ordered amounts are 3 + 2 under "AT" and 4 under "CA". The expected QtdeAtd of 5
            // leaves the cancelled 4 out, and QtdePendente is 10 − 5 = 5.
            Ordem(c, "AT", papel, 3); Ordem(c, "AT", papel, 2); Ordem(c, "CA", papel, 4);
            var it = ContratoItemsBo.getContratoItemByCodItem(c.IdContrato, papel.CodItem);
            Assert.Equal("Papel A4", it.Items.Descricao);
            Assert.Equal(5m, it.QtdeAtd);
            Assert.Equal(5m, it.QtdePendente);
            Assert.Equal("Papel A4", it.DescProd);
            Assert.Equal("Papel A4", ContratoItemsBo.getContratoItems(it.IdContratoItems).Items.Descricao);
            it.marca = "N"; ContratoItemsBo.Alterar(it);
            Assert.Equal("N", ContratoItemsBo.getContratoItems(it.IdContratoItems).marca);
            // Only c's items exist in this test, so GetAll must be empty once they are deleted by
            // contract.
            ContratoItemsBo.ExcluirAllByContrato(c.IdContrato);
            Assert.Empty(ContratoItemsBo.GetAll());
        }

        [Fact]
        public void OrdemForn_SalvarExcluirAndDescriptions()
        {
            var c = Novo(1, "C", (papel, 10, 1));
            var o1 = Ordem(c, "AT", papel, 1);
            var o2 = Ordem(c, "EN", papel, 1);
            // This second line on o1, for caneta, carries its own Complemento, unlike the papel
            // line that Ordem created.
            OF2Bo.Salvar(new OrdemForn2 { IdOrdemForn = o1.IdOrdemForn, CodItem = caneta.CodItem, Complemento = "Vermelha" });
            // The two orders of municipality 1 get codes 1 and 2 in saving order.
            Assert.Equal(new int?[] { 1, 2 }, OFBo.GetAllByEmpresa(1).Select(o => o.CodOrdemForn));
            Assert.Equal("Papelaria", OFBo.getOrdemForn(o1.IdOrdemForn).NomeForn);
            var itens = OF2Bo.GetAllByOF(o1.IdOrdemForn);
            Assert.Equal(new[] { "Papel A4", "Caneta" }, itens.Select(i => i.DescProd));
            // DescComp should fall back to the item's Complemento "Resma" when the line has none,
            // and should use the line's own "Vermelha" otherwise.
            Assert.Equal(new[] { "Resma", "Vermelha" }, itens.Select(i => i.DescComp));
            var i0 = OF2Bo.getOrdemForn2(itens[0].IdOrdemForn2);
            i0.Qtde = 7; OF2Bo.Alterar(i0);
            Assert.Equal(7m, OF2Bo.getOrdemForn2(i0.IdOrdemForn2).Qtde);

            // Deleting o1 ("AT") removes its lines. Deleting o2 ("EN") must throw, so its lines
            // are removed through ExcluirAllByOF before GetAll can be empty.
            OFBo.Excluir(o1);
            Assert.Null(OFBo.getOrdemForn(o1.IdOrdemForn));
            Assert.Empty(OF2Bo.GetAllByOF(o1.IdOrdemForn));
            Assert.Throws<Exception>(() => OFBo.Excluir(o2));
            OF2Bo.ExcluirAllByOF(o2.IdOrdemForn);
            Assert.Empty(OF2Bo.GetAll());
            // An order whose deletion was refused can still be updated.
            o2.OBS = "x"; OFBo.Alterar(o2);
            Assert.Equal("x", OFBo.getOrdemForn(o2.IdOrdemForn).OBS);
        }

        [Fact]
        public void NotaFiscal_ListsAndExcluirItemsFirst()
        {
            var c = Novo(1, "C");
            var o = Ordem(c, "AT", papel, 1);
            // outra belongs to a contract of municipality 2, so its invoice "2" must not appear in
            // municipality 1's list.
            var outra = Ordem(Novo(2, "D"), "AT", papel, 1);
            var nf = new NOTAFISCAL { IdOrdemForn = o.IdOrdemForn, NumNF = "1" };
            NotaFiscalBo.Salvar(nf);
            NotaFiscalBo.Salvar(new NOTAFISCAL { IdOrdemForn = outra.IdOrdemForn, NumNF = "2" });
            var item = new NOTAFISCAL2 { IdNotaFiscal = nf.IdNotaFiscal, CodItem = papel.CodItem, Qtde = 1 };
            NotaFiscal2Bo.Salvar(item);
            Assert.Equal(new[] { "1" }, NotaFiscalBo.GetAllByEmpresa(1).Select(n => n.NumNF));
            Assert.Equal(new[] { "1" }, NotaFiscalBo.GetAllByOF(o.IdOrdemForn).Select(n => n.NumNF));
            Assert.Equal("Papel A4", NotaFiscal2Bo.GetAllByNF(nf.IdNotaFiscal).Single().DescProd);
            item.Qtde = 2; NotaFiscal2Bo.Alterar(item);
            Assert.Equal(2m, NotaFiscal2Bo.getNOTAFISCAL2(item.IdNotaItem).Qtde);
            nf.NumNF = "1A"; NotaFiscalBo.Alterar(nf);
            Assert.Equal("1A", NotaFiscalBo.getNOTAFISCAL(nf.IdNotaFiscal).NumNF);
            // Deleting the invoice is expected to delete its items too. The same item object is
            // then saved again and deleted on its own.
            NotaFiscalBo.Excluir(nf);
            Assert.Null(NotaFiscalBo.getNOTAFISCAL(nf.IdNotaFiscal));
            Assert.Empty(NotaFiscal2Bo.GetAll());
            NotaFiscal2Bo.Salvar(item);
            NotaFiscal2Bo.Excluir(item);
            Assert.Empty(NotaFiscal2Bo.GetAll());
        }

        [Fact]
        public void Fornecedor_CodesListsAndDescPrefeitura()
        {
            PrefeituraBo.Salvar(new PREFEITURA { DESCRICAO = "Santos" });
            var pm = new PREFEITURA { DESCRICAO = "Campinas" };
            PrefeituraBo.Salvar(pm);
            var b = new FORNECEDOR { IDEMPRESA = pm.CODPREFEITURA, NOME = "Bazar", FANTASIA = "Zeta", CGC = "123", SITUACAO = "AT" };
            var a = new FORNECEDOR { IDEMPRESA = 1, NOME = "Armazem", FANTASIA = "Alfa", SITUACAO = "IN" };
            FornecedorBo.Salvar(b); FornecedorBo.Salvar(a);
            // b is saved before a yet gets code 1 while a gets 2. So CODFORN counts within each
            // municipality: a comes second in municipality 1 after forn, and b comes first in
            // pm's.
            Assert.Equal(2, a.CODFORN);
            Assert.Equal(1, b.CODFORN);
            Assert.Equal(b.IDFORN, FornecedorBo.getFornecedorbyCNPJ("123").IDFORN);
            Assert.Equal("Campinas", FornecedorBo.getFornecedor(b.IDFORN).DescPrefeitura);
            // GetAllByEmpresa(1) below leaves Bazar out, so pm's code is not 1. The alphabetical
            // listings are therefore expected to take in suppliers of other municipalities as
            // well.
            Assert.Equal(new[] { "Armazem", "Bazar", "Papelaria" }, FornecedorBo.GetAllByEmpresaAlfa(1).Select(f => f.NOME));
            // With "AT" only Bazar matches, since Papelaria has no SITUACAO and Armazem is "IN".
            Assert.Equal(new[] { "Bazar" }, FornecedorBo.GetAllByEmpresaAlfa(1, "AT").Select(f => f.NOME));
            Assert.Equal(new[] { "Alfa", "Pap", "Zeta" }, FornecedorBo.GetAllByEmpresaAlfaByFantasia(1).Select(f => f.FANTASIA));
            // This listing keeps saving order and holds only municipality 1's suppliers.
            Assert.Equal(new[] { "Papelaria", "Armazem" }, FornecedorBo.GetAllByEmpresa(1).Select(f => f.NOME));
            a.SITUACAO = "AT"; FornecedorBo.Alterar(a);
            // Switching Armazem to "AT" raises the active count to 2.
            Assert.Equal(2, FornecedorBo.GetAllByEmpresaAlfa(1, "AT").Count);
            FornecedorBo.Excluir(a);
            Assert.Null(FornecedorBo.getFornecedor(a.IDFORN));
        }

        [Fact]
        public void FornDocAndFornGrupo_BySupplierAndDeleteAll()
        {
            var d = new FORNDOC { IDFORN = forn.IDFORN, IdNegativa = 1 };
            FORNDOCBo.Salvar(d);
            FORNDOCBo.Salvar(new FORNDOC { IDFORN = forn.IDFORN, IdNegativa = 2 });
            // Rows for IDFORN 99 stay out of forn's lists and survive ExcluirAllByForn, which is
            // why they are deleted one by one afterwards.
            FORNDOCBo.Salvar(new FORNDOC { IDFORN = 99, IdNegativa = 2 });
            Assert.Equal(2, FORNDOCBo.GetAllByForn(forn.IDFORN).Count);
            d.IdNegativa = 3; FORNDOCBo.Alterar(d);
            Assert.Equal(3, FORNDOCBo.getFORNDOC(d.IdFornDoc).IdNegativa);
            FORNDOCBo.ExcluirAllByForn(forn.IDFORN);
            Assert.Empty(FORNDOCBo.GetAllByForn(forn.IDFORN));
            FORNDOCBo.Excluir(FORNDOCBo.GetAllByForn(99).Single());
            Assert.Empty(FORNDOCBo.GetAllByForn(99));

            var g = new FornGrupo { IDFORN = forn.IDFORN, IdGrupo = grupo.IdGrupo };
            FornGrupoBo.Salvar(g);
            FornGrupoBo.Salvar(new FornGrupo { IDFORN = 99, IdGrupo = grupo.IdGrupo });
            Assert.Equal("Escritorio", FornGrupoBo.GetAllByForn(forn.IDFORN).Single().DescGrupo);
            Assert.Equal(g.IdFornGrupo, FornGrupoBo.getFornGrupo(g.IdFornGrupo).IdFornGrupo);
            FornGrupoBo.ExcluirAllByForn(forn.IDFORN);
            Assert.Empty(FornGrupoBo.GetAllByForn(forn.IDFORN));
            FornGrupoBo.Excluir(FornGrupoBo.GetAllByForn(99).Single());
            Assert.Empty(FornGrupoBo.GetAllByForn(99));
        }

        [Fact]
        public void Items_CatalogueGroupsAndViewItems()
        {
            // Only papel has IdEmpresa 1; the listing without arguments takes both items, in name
            // order.
            Assert.Equal(new[] { "Papel A4" }, ItemsBo.GetAllByEmpresa(1).Select(i => i.Descricao));
            Assert.Equal(new[] { "Caneta", "Papel A4" }, ItemsBo.GetAllByEmpresaAlfa().Select(i => i.Descricao));
            var read = ItemsBo.getItems(papel.CodItem);
            Assert.Equal("Escritorio", read.DescGrupo);
            Assert.Equal("Papeis", read.DescSubGrupo);
            // caneta has no group, so the view's DescGrupo must be null.
            Assert.Null(EstItemsBo.getItems(caneta.CodItem).DescGrupo);
            read.PrecoRef = 3; ItemsBo.Alterar(read);
            Assert.Equal(3m, ItemsBo.getItems(papel.CodItem).PrecoRef);

            var view = EstItemsBo.GetAllByGrupo(grupo.IdGrupo).Single();
            Assert.Equal("Escritorio", view.DescGrupo);
            Assert.Equal("Papeis", view.DescSubGrupo);
            Assert.Equal(new[] { "Caneta", "Papel A4" }, EstItemsBo.GetAllAlfa().Select(i => i.Descricao));
            // A null text and group 0 apply no filter, while "pel" matches inside "Papel A4" and
            // the group keeps only papel.
            Assert.Equal(new[] { "Caneta", "Papel A4" }, EstItemsBo.GetAllByParcial(null, 0).Select(i => i.Descricao));
            Assert.Equal(new[] { "Papel A4" }, EstItemsBo.GetAllByParcial("pel", 0).Select(i => i.Descricao));
            Assert.Equal(new[] { "Papel A4" }, EstItemsBo.GetAllByParcial(null, grupo.IdGrupo).Select(i => i.Descricao));
            // "%" and "Pap_l" find nothing, so wildcard characters in the search text are expected
            // to be taken literally.
            Assert.Empty(EstItemsBo.GetAllByParcial("%", 0));
            Assert.Empty(EstItemsBo.GetAllByParcial("Pap_l", 0));
            ItemsBo.Excluir(read);
            Assert.Null(ItemsBo.getItems(papel.CodItem));
        }

        [Fact]
        public void Grupos_ByTipoSubgroupsAndLookupByCodGrupo()
        {
            EstGrupoBo.Salvar(new EstGrupo { Descricao = "Servicos", TpProdServ = "S" });
            EstGrupoBo.Salvar(new EstGrupo { Descricao = "Alimentos", TpProdServ = "P" });
            // Only groups of type "P" are listed, in name order: Alimentos before Escritorio;
            // Servicos has type "S".
            Assert.Equal(new[] { "Alimentos", "Escritorio" }, EstGrupoBo.GetAllByTipo("P").Select(g => g.Descricao));
            Assert.Equal(3, EstGrupoBo.GetAllAlfa().Count);
            EstSubGrupoBo.Salvar(new EstSubGrupo { Descricao = "Canetas", IdGrupo = grupo.IdGrupo });
            // A subgroup of group 999 is left out of grupo's list but counts among the three
            // subgroups in total.
            EstSubGrupoBo.Salvar(new EstSubGrupo { Descricao = "Outro", IdGrupo = 999 });
            Assert.Equal(new[] { "Canetas", "Papeis" }, EstSubGrupoBo.GetAllByGrupo(grupo.IdGrupo).Select(s => s.Descricao));
            // getEstSubGrupo is looked up by CodGrupo, the key that papel stores as its subgroup.
            Assert.Equal("Papeis", EstSubGrupoBo.getEstSubGrupo(sub.CodGrupo).Descricao);
            Assert.Equal(3, EstSubGrupoBo.GetAllAlfa().Count);
            grupo.Descricao = "Escritorio 2"; EstGrupoBo.Alterar(grupo);
            Assert.Equal("Escritorio 2", EstGrupoBo.getEstGrupo(grupo.IdGrupo).Descricao);
        }

        [Fact]
        public void EstUnd_MasksFollowDecimals()
        {
            // Units U0 to U5 carry 0 to 5 decimals, UN has no QtdDecimal and XX is never saved.
            for (int d = 0; d <= 5; d++) EstUndBo.Salvar(new EstUnidade { CodUnd = "U" + d, Descricao = "u", QtdDecimal = d });
            EstUndBo.Salvar(new EstUnidade { CodUnd = "UN", Descricao = "sem" });
            // The integer part of the mask never changes. Decimals 1 to 4 add a fraction of that
            // many digits, while 5, no value and an unknown unit give no fraction.
            Assert.Equal("<0..99999999g>", EstUndBo.Mascara("U0"));
            Assert.Equal("<0..99999999g>.<0..9>", EstUndBo.Mascara("U1"));
            Assert.Equal("<0..99999999g>.<00..99>", EstUndBo.Mascara("U2"));
            Assert.Equal("<0..99999999g>.<000..999>", EstUndBo.Mascara("U3"));
            Assert.Equal("<0..99999999g>.<0000..9999>", EstUndBo.Mascara("U4"));
            Assert.Equal("<0..99999999g>", EstUndBo.Mascara("U5"));
            Assert.Equal("<0..99999999g>", EstUndBo.Mascara("UN"));
            Assert.Equal("<0..99999999g>", EstUndBo.Mascara("XX"));
            var v = 1234.5678m;
            // The text must equal the current culture's "n" format with the unit's decimals; for
            // example 1234.5678 with "n2" gives 1,234.57 under an English culture. 5 decimals and
            // an unknown unit fall back to "n0".
            for (int d = 0; d <= 4; d++) Assert.Equal(v.ToString("n" + d), EstUndBo.MascaraTexto("U" + d, v));
            Assert.Equal(v.ToString("n0"), EstUndBo.MascaraTexto("U5", v));
            Assert.Equal(v.ToString("n0"), EstUndBo.MascaraTexto("XX", v));
            // Seven units are U0 to U5 plus UN; the CX code on papel is not a saved unit.
            Assert.Equal(7, EstUndBo.GetAll().Count);
        }

        [Fact]
        public void SpContratoItems_FiltersAndSaldo()
        {
            // outroForn gives c2 a different supplier. The municipality 2 contract and the order
            // that takes all 5 canetas shape the rows checked below.
            var outroForn = new FORNECEDOR { IDEMPRESA = 1, NOME = "Outro" };
            FornecedorBo.Salvar(outroForn);
            var c1 = Novo(1, "C1", (papel, 10, 2), (caneta, 5, 1));
            var c2 = new Contrato { CodPrefeitura = 1, IDFORN = outroForn.IDFORN, NumContrato = "C2" };
            ContratoBo.Salvar(c2);
            ContratoItemsBo.Salvar(new ContratoItems { IdContrato = c2.IdContrato, CodItem = papel.CodItem, Qtde = 1 });
            Novo(2, "X", (papel, 1, 1));
            Ordem(c1, "AT", caneta, 5);

            // Municipality 1 has three contract lines (c1 papel, c1 caneta, c2 papel); the line of
            // municipality 2 is left out.
            var all = spContratoItemsBo.GetAllSpItems(1, 0, 0, 0, "N");
            Assert.Equal(3, all.Count);
            var row = all.Single(r => r.IdContrato == c1.IdContrato && r.CodItem == papel.CodItem);
            Assert.Equal("Papel A4", row.Desricao);
            Assert.Equal("Papelaria", row.NomeForn);
            // No order touched papel in c1, so its balance is the full 10.
            Assert.Equal(10m, row.QtdeSaldo);
            // RowId numbers the result rows from 1 upward.
            Assert.Equal(new[] { 1, 2, 3 }, all.Select(r => r.RowId));
            // Non-zero arguments narrow the rows: by contract to c1's 2 lines, by item to papel in
            // c1 and c2, and by supplier to c2 alone.
            Assert.Equal(2, spContratoItemsBo.GetAllSpItems(1, c1.IdContrato, 0, 0, "N").Count);
            Assert.Equal(2, spContratoItemsBo.GetAllSpItems(1, 0, papel.CodItem, 0, "N").Count);
            Assert.Single(spContratoItemsBo.GetAllSpItems(1, 0, 0, outroForn.IDFORN, "N"));
            // With "S" the caneta row, whose 5 units were all ordered, drops out, and the two
            // papel rows that still have a balance remain.
            Assert.Equal(new int?[] { papel.CodItem, papel.CodItem }, spContratoItemsBo.GetAllSpItems(1, 0, 0, 0, "S").Select(r => r.CodItem));
        }

        [Fact]
        public void SpSelectItems_FiltersAndComContrato()
        {
            // Papelao shares grupo but has no subgroup and no company.
            var outro = new Items { Descricao = "Papelao", IdGrupo = grupo.IdGrupo };
            ItemsBo.Salvar(outro);
            Novo(1, "C1", (papel, 10, 2));
            var all = spSelectItems_Contrato.GetAllSpItems(1);
            // All three items are listed for municipality 1, and "Com Contrato" marks papel, the
            // only one on a contract there. For municipality 2 the same papel reads "Sem
            // Contrato".
            Assert.Equal(3, all.Count);
            Assert.Equal("Com Contrato", all.Single(r => r.CodItem == papel.CodItem).ComContrato);
            Assert.Equal("Sem Contrato", all.Single(r => r.CodItem == caneta.CodItem).ComContrato);
            Assert.Equal("Sem Contrato", spSelectItems_Contrato.GetAllSpItems(2).Single(r => r.CodItem == papel.CodItem).ComContrato);
            Assert.Equal("Papeis", all.Single(r => r.CodItem == papel.CodItem).DescSubGrupo);

            // "Pap" matches Papel A4 and Papelao but not Caneta, in name order.
            Assert.Equal(new[] { "Papel A4", "Papelao" }, spSelectItems_Contrato.GetAllByParcial("Pap", 0, 1).Select(r => r.Descricao));
            Assert.Equal(new[] { "Papel A4", "Papelao" }, spSelectItems_Contrato.GetAllByParcial("", grupo.IdGrupo, 1).Select(r => r.Descricao));
            // Passing outro.CodItem as well narrows the result to Papelao alone.
            Assert.Equal(new[] { "Papelao" }, spSelectItems_Contrato.GetAllByParcial("", 0, 1, outro.CodItem).Select(r => r.Descricao));
            // Passing sub.CodGrupo keeps only papel, the one item in that subgroup.
            Assert.Equal(new[] { "Papel A4" }, spSelectItems_Contrato.GetAllByParcial("", 0, sub.CodGrupo, 1, 0).Select(r => r.Descricao));
            Assert.Equal(3, spSelectItems_Contrato.GetAllByParcial("", 0, 0, 1, 0).Count);
            Assert.Equal(new[] { "Papel A4", "Papelao" }, spSelectItems_Contrato.GetAllByGrupo(grupo.IdGrupo, 1).Select(r => r.Descricao));
            // Group 0 gives no rows here, whereas a group of 0 in GetAllByParcial applies no group
            // filter.
            Assert.Empty(spSelectItems_Contrato.GetAllByGrupo(0, 1));
        }
    }
}
