/*
 * Integration tests for requisitions, their items, the contract-matching views and price
 * quotations, driven through the Business layer's static Bo classes. Each test saves entities with
 * Salvar and then reads them back through list, lookup or view methods, so the ids assigned on
 * save link the rows together. The helpers Req, Item and Contrato build the usual chains of
 * requisition, item and contract. Assertions pin down filters, ordering, derived quantities and
 * cascade deletes. xUnit builds a new instance per test, so the constructor's two products are
 * saved before every test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Business;
using EntityLayer;
using Xunit;

namespace gestaopub.Tests
{
    public class RequisicaoTests : Db
    {
        /// <summary>
        /// Shared products; after the constructor saves them, their CodItem is used as the product
        /// id on requisition items, contracts and quotations.
        /// </summary>
        readonly Items papel = new Items { Descricao = "Papel A4", Complemento = "Resma", CodUnd = "CX" };
        readonly Items caneta = new Items { Descricao = "Caneta", Complemento = "Azul", CodUnd = "UN" };

        public RequisicaoTests()
        {
            ItemsBo.Salvar(papel); ItemsBo.Salvar(caneta);
        }

        /// <summary>
        /// Saves a requisition for a city code and situation and returns it, so its IdReq can key
        /// the items that follow.
        /// </summary>
        Requisicao Req(int pref, string sit, int? setor = null)
        {
            var r = new Requisicao { codprefeitura = pref, Situacao = sit, IDSETORPREF = setor };
            RequisicaoBo.Salvar(r);
            return r;
        }

        /// <summary>
        /// Adds one requisition item for a product; when comp is given it replaces the product's
        /// Complemento in CompItem.
        /// </summary>
        ReqItens Item(Requisicao r, Items it, decimal qtde, string comp = null)
        {
            var i = new ReqItens { IdReq = r.IdReq, IdProduto = it.CodItem, Qtde = qtde, Complemento = comp };
            ReqItensBo.Salvar(i);
            return i;
        }

        /// <summary>
        /// GetAllPendente(1) keeps only city 1 requisitions in situation PD with at least one open
        /// item. Of six requisitions it drops semItens (no items), fechada (its only item is F),
        /// outra (city 2) and aprovada (AP). It returns r2 before r1, newest first.
        /// </summary>
        [Fact]
        public void Requisicao_PendingNeedsAnOpenItemNewestFirstAndDescriptions()
        {
            var setor = new SETORPREF { DESCRICAO = "Saude", CODPREFEITURA = 1 };
            SetorPrefBo.Salvar(setor);
            var sol = new PREFCARGO { NOME = "Sol", IDSETORPREF = setor.IDSETORPREF };
            var aut = new PREFCARGO { NOME = "Aut" };
            PrefCargoBo.Salvar(sol); PrefCargoBo.Salvar(aut);

            var r1 = Req(1, "PD", setor.IDSETORPREF); Item(r1, papel, 1);
            var r2 = Req(1, "PD"); Item(r2, papel, 1); Item(r2, caneta, 1);
            var semItens = Req(1, "PD");
            var fechada = Req(1, "PD"); var f = Item(fechada, papel, 1);
            f.Situacao = "F"; ReqItensBo.Alterar(f);
            var outra = Req(2, "PD"); Item(outra, papel, 1);
            var aprovada = Req(1, "AP"); Item(aprovada, papel, 1);
            Assert.Equal(new[] { r2.IdReq, r1.IdReq }, RequisicaoBo.GetAllPendente(1).Select(r => r.IdReq));
            // GetAllByEmpresa ignores situation and items: r1, r2, semItens, fechada and aprovada
            // make 5 for city 1.
            Assert.Equal(5, RequisicaoBo.GetAllByEmpresa(1).Count);

            // DescSetor comes from the requisition's own sector, and DescSetorSol from the
            // requester's cargo sector; both resolve to Saude here. r2 has no cargo, so its
            // DescSolicitante is null.
            r1.IdPrefCargoSol = sol.IDPREFCARGO; r1.IdPrefCargoAut = aut.IDPREFCARGO;
            RequisicaoBo.Alterar(r1);
            var read = RequisicaoBo.getRequisicao(r1.IdReq);
            Assert.Equal("Saude", read.DescSetor);
            Assert.Equal("Saude", read.DescSetorSol);
            Assert.Equal("Sol", read.DescSolicitante);
            Assert.Equal("Aut", read.DescAutoriza);
            Assert.Null(RequisicaoBo.getRequisicao(r2.IdReq).DescSolicitante);

            RequisicaoBo.Excluir(semItens);
            Assert.Null(RequisicaoBo.getRequisicao(semItens.IdReq));
            // GetAll spans every city: six saved minus semItens leaves 5.
            Assert.Equal(5, RequisicaoBo.GetAll().Count);
        }

        [Fact]
        public void ReqItens_SalvarViewsComputedAndDeleteAll()
        {
            var r = Req(1, "PD");
            var a = Item(r, papel, 10);
            var b = Item(r, caneta, 4, "Preta");
            // A newly saved item starts in situation A (open).
            Assert.Equal("A", ReqItensBo.getById(a.IdReqItens).Situacao);
            var of = new OrdemForn { IDFORN = 1, Situacao = "AT", CodPrefeitura = 1 };
            OFBo.Salvar(of);
            // Two supply-order lines authorize 3 and 2 of item a. Summed they give QtdeSaldo 5,
            // leaving QtdePendente 10 - 5 = 5.
            OF2Bo.Salvar(new OrdemForn2 { IdOrdemForn = of.IdOrdemForn, IdReqItens = a.IdReqItens, QtdeAut = 3 });
            OF2Bo.Salvar(new OrdemForn2 { IdOrdemForn = of.IdOrdemForn, IdReqItens = a.IdReqItens, QtdeAut = 2 });

            var va = ReqItensBo.getReqItens(a.IdReqItens);
            Assert.Equal("Papel A4", va.DescItem);
            Assert.Equal("Resma", va.DescComp);
            Assert.Equal("CX", va.UnidItem);
            Assert.Equal(5m, va.QtdeSaldo);
            // CompItem falls back to the product's Complemento when the item has none.
            Assert.Equal("Resma", va.CompItem);
            Assert.Equal(5m, va.QtdePendente);
            // QtdAprovada is the lesser of requested and pending: min(10, 5) = 5.
            Assert.Equal(5m, va.QtdAprovada);
            var vb = ReqItensBo.GetAllByReq(r.IdReq).Single(x => x.IdReqItens == b.IdReqItens);
            Assert.Equal("Preta", vb.CompItem);
            // With no order lines QtdeSaldo stays null rather than 0, and the whole 4 is pending.
            Assert.Null(vb.QtdeSaldo);
            Assert.Equal(4m, vb.QtdePendente);

            var ib = ReqItensBo.getById(b.IdReqItens);
            Assert.Equal("Caneta", ib.DescItem);
            Assert.Equal("Preta", ib.CompItem);
            Assert.Equal("Resma", ReqItensBo.getById(a.IdReqItens).CompItem);
            Assert.Equal("UN", ib.UnidItem);

            ReqItensBo.Excluir(ib);
            Assert.Single(ReqItensBo.GetAllByReq(r.IdReq));
            // The one remaining item is removed by requisition, and this was the only requisition
            // with items, so the table ends empty.
            ReqItensBo.ExcluirAllByReq(r.IdReq);
            Assert.Empty(ReqItensBo.GetAll());
        }

        [Fact]
        public void ReqItensRel_ByRequisitionOrderedByDescription()
        {
            var r = Req(1, "PD");
            var a = Item(r, papel, 1);
            Item(r, caneta, 2, "Preta");
            // An item on a second requisition must not leak into the first one's report rows.
            Item(Req(1, "PD"), papel, 1);
            var rows = ReqItensRelViewBo.GetAllByReq(r.IdReq);
            // Rows are sorted by product description. Unlike the ReqItens view, DescComp here is
            // the item's complement (Preta) when set.
            Assert.Equal(new[] { "Caneta", "Papel A4" }, rows.Select(x => x.DescProd));
            Assert.Equal(new[] { "Preta", "Resma" }, rows.Select(x => x.DescComp));
            Assert.Equal("CX", ReqItensRelViewBo.getReqItem(a.IdReqItens).CodUnd);
        }

        /// <summary>
        /// Creates a contract from ini to fim for supplier 1, with one contract item for the
        /// product at unit price 2.
        /// </summary>
        Contrato Contrato(int pref, DateTime ini, DateTime fim, int? setor, Items it, decimal qtde, string num)
        {
            var c = new Contrato { CodPrefeitura = pref, DtIni = ini, DtFim = fim, IDSETORPREF = setor, IDFORN = 1, NumContrato = num };
            ContratoBo.Salvar(c);
            ContratoItemsBo.Salvar(new ContratoItems { IdContrato = c.IdContrato, CodItem = it.CodItem, Qtde = qtde, PrcUnit = 2 });
            return c;
        }

        [Fact]
        public void ReqContrato_RowsPerContractAndItemsWithoutValidContract()
        {
            FornecedorBo.Salvar(new FORNECEDOR { IDEMPRESA = 1, NOME = "F" });
            var hoje = DateTime.Today;
            // The requisition belongs to sector 10. c1 has no sector, so it fits any sector; c2 is
            // bound to sector 10.
            var r = Req(1, "PD", 10);
            var iPapel = Item(r, papel, 4);
            var iCaneta = Item(r, caneta, 2);
            var c1 = Contrato(1, hoje.AddDays(-1), hoje.AddDays(1), null, papel, 10, "C1");
            var c2 = Contrato(1, hoje.AddDays(-1), hoje.AddDays(1), 10, papel, 5, "C2");

            var rows = ReqContratoViewBo.GetAllByReq(r.IdReq);
            // One row per matching contract and item: papel matches c1 and c2, and caneta has no
            // contract, giving 3.
            Assert.Equal(3, rows.Count);
            Assert.Equal(new[] { "C1", "C2" }, rows.Where(x => x.IdProduto == papel.CodItem).Select(x => x.NumContrato).OrderBy(n => n));
            var semContrato = rows.Single(x => x.IdProduto == caneta.CodItem);
            Assert.Null(semContrato.IdContrato);
            // The row with no contract reports QtdeSaldo as 0, not null.
            Assert.Equal(0m, semContrato.QtdeSaldo);
            // Filtering by c2 leaves only the papel item, since caneta has no line in c2.
            Assert.Equal(new[] { iPapel.IdReqItens }, ReqContratoViewBo.GetAllByReqCont(r.IdReq, c2.IdContrato).Select(x => x.IdReqItens));
            Assert.Equal(iCaneta.IdReqItens, ReqContratoViewBo.getReqItem(iCaneta.IdReqItens).IdReqItens);

            // Only the item with no contract row is listed while both contracts are valid.
            Assert.Equal(new[] { caneta.CodItem }, ReqContratoViewBo.GetAllByReqSemCont(r.IdReq, 1).Select(x => x.IdProduto));
            // The list starts with null, for no contract, followed by each valid contract id.
            Assert.Equal(new int?[] { null, c1.IdContrato, c2.IdContrato }, ReqContratoViewBo.GetContratosByReq(r.IdReq, 10, 1));
            // Another sector: c2 is not valid for it.
            Assert.Equal(new int?[] { null, c1.IdContrato }, ReqContratoViewBo.GetContratosByReq(r.IdReq, 11, 1));

            // Supply orders of c1 use up its quantity: pending 0, so the product is listed as without contract.
            var of = new OrdemForn { IDFORN = 1, IdContrato = c1.IdContrato, Situacao = "AT", CodPrefeitura = 1 };
            OFBo.Salvar(of);
            // This line is keyed by product CodItem rather than a requisition item, and it
            // consumes all 10 of c1. So c1 shows saldo 10 and pending 10 - 10 = 0, and approved is
            // min(4, 0) = 0.
            OF2Bo.Salvar(new OrdemForn2 { IdOrdemForn = of.IdOrdemForn, CodItem = papel.CodItem, QtdeAut = 10 });
            var rowC1 = ReqContratoViewBo.GetAllByReqCont(r.IdReq, c1.IdContrato).Single();
            Assert.Equal(10m, rowC1.QtdeSaldo);
            Assert.Equal(0m, rowC1.QtdePendente);
            Assert.Equal(0m, rowC1.QtdAprovada);
            var rowC2 = ReqContratoViewBo.GetAllByReqCont(r.IdReq, c2.IdContrato).Single();
            // c2 is untouched: pending is its full 5, and approved is min(requested 4, 5) = 4.
            Assert.Equal(5m, rowC2.QtdePendente);
            Assert.Equal(4m, rowC2.QtdAprovada);
            // Both products are now listed; sorted by id because the order is not part of the
            // check.
            Assert.Equal(new[] { papel.CodItem, caneta.CodItem }, ReqContratoViewBo.GetAllByReqSemCont(r.IdReq, 1).Select(x => x.IdProduto).OrderBy(i => i));
            // For another city no row counts: every active item is listed, with the product's description.
            var outra = ReqContratoViewBo.GetAllByReqSemCont(r.IdReq, 2);
            // Rows come in item insertion order, with Descricao taken from the product.
            Assert.Equal(new[] { "Papel A4", "Caneta" }, outra.Select(x => x.Descricao));

            // Out of date or of another city: not valid.
            Assert.Equal(new int?[] { null }, ReqContratoViewBo.GetContratosByReq(r.IdReq, 10, 2));
        }

        [Fact]
        public void ReqContrato_SemContListsOnlyItemsWithoutValidContract()
        {
            FornecedorBo.Salvar(new FORNECEDOR { IDEMPRESA = 1, NOME = "F" });
            // Toner has only two expired contracts, both ending yesterday. Papel has a valid
            // contract of 30 that covers its 4.
            var toner = new Items { Descricao = "Toner" };
            ItemsBo.Salvar(toner);
            var hoje = DateTime.Today;
            var r = Req(1, "PD");
            Item(r, toner, 1); Item(r, papel, 4);
            Contrato(1, hoje.AddDays(-30), hoje.AddDays(-1), null, toner, 5, "T1");
            Contrato(1, hoje.AddDays(-30), hoje.AddDays(-1), null, toner, 5, "T2");
            Contrato(1, hoje.AddDays(-1), hoje.AddDays(1), null, papel, 30, "P");
            // Toner appears once even though it matches two expired contracts.
            Assert.Equal(new[] { toner.CodItem }, ReqContratoViewBo.GetAllByReqSemCont(r.IdReq, 1).Select(x => x.IdProduto));
        }

        [Fact]
        public void EstCotacao_SalvarAlterarListAndExcluir()
        {
            var setor = new SETORPREF { DESCRICAO = "Compras", CODPREFEITURA = 1 };
            SetorPrefBo.Salvar(setor);
            var r = Req(1, "PD", setor.IDSETORPREF);
            var ri = Item(r, papel, 3);
            var forn = new FORNECEDOR { IDEMPRESA = 1, NOME = "Loja", FANTASIA = "Lojinha" };
            FornecedorBo.Salvar(forn);

            // PrazoEnt set on the quotation is later read back on each of its supplier rows.
            var c1 = new EstCotacao { IdEmpresa = 1, PrazoEnt = "10 dias", CodRequisicao = r.IdReq };
            var prods = new List<EstCotacaoProd> { new EstCotacaoProd { IdProduto = caneta.CodItem }, new EstCotacaoProd { IdProduto = papel.CodItem, IdReqItens = ri.IdReqItens } };
            // Salvar stores the quotation together with its supplier and product lists. The
            // product that carries IdReqItens is tied back to the requisition item.
            EstCotacaoBo.Salvar(c1, new List<EstCotacaoForn> { new EstCotacaoForn { IDFORN = forn.IDFORN } }, prods);
            var c2 = new EstCotacao { IdEmpresa = 1 };
            EstCotacaoBo.Salvar(c2, new List<EstCotacaoForn>(), new List<EstCotacaoProd>());
            // A quotation for company 2 checks that numbering and listing are kept per company.
            EstCotacaoBo.Salvar(new EstCotacao { IdEmpresa = 2 }, new List<EstCotacaoForn>(), new List<EstCotacaoProd>());

            var read = EstCotacaoBo.getEstCotacao(c1.IdCotacao);
            // A saved quotation starts in situation PD and gets CodCotacao 1 as the first of
            // company 1. Solicitante is the sector description of the linked requisition.
            Assert.Equal("PD", read.Situacao);
            Assert.Equal(1, read.CodCotacao);
            Assert.Equal("Compras", read.Solicitante);
            // Company 1's quotations come newest first: codes 2 then 1.
            Assert.Equal(new int?[] { 2, 1 }, EstCotacaoBo.GetAllByEmpresa(1).Select(c => c.CodCotacao));
            var forns = EstCotacaoFornBo.GetAllByCotacao(c1.IdCotacao);
            Assert.Equal("10 dias", forns.Single().PrazoEnt);
            Assert.Equal("Loja", forns.Single().NomeForn);
            // Products are numbered by Ordem in list order, starting at 1.
            Assert.Equal(new int?[] { 1, 2 }, EstCotacaoProdBo.GetAllByCotacao(c1.IdCotacao).OrderBy(p => p.IdCotacaoProd).Select(p => p.Ordem));
            var itemReq = ReqItensBo.getById(ri.IdReqItens);
            // Quoting a requisition item closes it (F) and stores the quotation product id on it.
            Assert.Equal("F", itemReq.Situacao);
            Assert.Equal(prods[1].IdCotacaoProd, itemReq.IdCotacaoProd);

            // Alterar replaces the supplier and product lists with the given ones: an empty
            // supplier list removes all, and one product remains.
            EstCotacaoBo.Alterar(read, new List<EstCotacaoForn>(), new List<EstCotacaoProd> { new EstCotacaoProd { IdProduto = papel.CodItem } });
            Assert.Empty(EstCotacaoFornBo.GetAllByCotacao(c1.IdCotacao));
            Assert.Single(EstCotacaoProdBo.GetAllByCotacao(c1.IdCotacao));

            EstCotacaoBo.Excluir(read);
            Assert.Null(EstCotacaoBo.getEstCotacao(c1.IdCotacao));
            // Excluir also removes the quotation's products.
            Assert.Empty(EstCotacaoProdBo.GetAllByCotacao(c1.IdCotacao));
            var fechada = EstCotacaoBo.getEstCotacao(c2.IdCotacao);
            fechada.Situacao = "FE";
            // The status is written through the generic DAO, so the supplier and product lists are
            // not replaced as they would be by EstCotacaoBo.Alterar.
            var dao = new ClasseBaseDao<EstCotacao>(); dao.Atualizar(fechada);
            // A quotation in situation FE cannot be deleted: Excluir throws Exception and the
            // record stays.
            Assert.Throws<Exception>(() => EstCotacaoBo.Excluir(fechada));
            Assert.NotNull(EstCotacaoBo.getEstCotacao(c2.IdCotacao));
        }

        [Fact]
        public void EstCotacaoForn_PrintRowsBySupplierAndDeleteAll()
        {
            var forn = new FORNECEDOR { IDEMPRESA = 1, NOME = "Loja", FANTASIA = "Lojinha" };
            FornecedorBo.Salvar(forn);
            // Rows point at quotation ids 5 and 6, for which no quotation has been saved.
            var cf = new EstCotacaoForn { IdCotacao = 5, IDFORN = forn.IDFORN };
            EstCotacaoFornBo.Salvar(cf);
            EstCotacaoFornBo.Salvar(new EstCotacaoForn { IdCotacao = 6, IDFORN = forn.IDFORN });
            // The print row exposes the supplier id as IDFORNECEDOR and FANTASIA as
            // FORNECEDORFANTASIA.
            var print = EstCotacaoFornBo.getFornsToCotacaoPrint(5).Single();
            Assert.Equal(forn.IDFORN, print.IDFORNECEDOR);
            Assert.Equal("Lojinha", print.FORNECEDORFANTASIA);
            // Listing by supplier spans both quotations, giving 2.
            Assert.Equal(2, EstCotacaoFornBo.GetAllByForn(forn.IDFORN).Count);
            Assert.Equal(cf.IdCotacaoForn, EstCotacaoFornBo.getEstCotacaoFornByForn(5, forn.IDFORN).IdCotacaoForn);
            cf.Status = "OK"; EstCotacaoFornBo.Alterar(cf);
            Assert.Equal("OK", EstCotacaoFornBo.getEstCotacaoForn(cf.IdCotacaoForn).Status);
            EstCotacaoFornBo.ExcluirAllByCotacao(5);
            // Only quotation 5's rows are removed; quotation 6's row remains.
            Assert.Single(EstCotacaoFornBo.GetAll());
        }

        [Fact]
        public void EstCotacaoProd_ByQuotationAndDeleteAll()
        {
            var p = new EstCotacaoProd { IdCotacao = 5, IdProduto = 1 };
            EstCotacaoProdBo.Salvar(p);
            EstCotacaoProdBo.Salvar(new EstCotacaoProd { IdCotacao = 6, IdProduto = 1 });
            p.marca = "X"; EstCotacaoProdBo.Alterar(p);
            Assert.Equal("X", EstCotacaoProdBo.getEstCotacaoProd(p.IdCotacaoProd).marca);
            // Only the row of quotation 5 is returned; the row of quotation 6 is excluded.
            Assert.Single(EstCotacaoProdBo.GetAllByCotacao(5));
            EstCotacaoProdBo.ExcluirAllByCotacao(5);
            Assert.Single(EstCotacaoProdBo.GetAll());
        }

        [Fact]
        public void EstCotacaoPreco_BySupplierQuotationProductAndDeleteAll()
        {
            var est = new EstEstoque { Descricao = "Grampeador" };
            // The stock product is inserted through the generic DAO, and its IdProduto keys the
            // price row.
            new ClasseBaseDao<EstEstoque>().Inserir(est);
            var p = new EstCotacaoPreco { IdCotacaoForn = 3, IdProduto = est.IdProduto, VLRUNIT = 2.5m };
            EstCotacaoPrecoBo.Salvar(p);
            // A price for product 999, which has no stock record, is still counted by
            // GetAllByCotacaoForn.
            EstCotacaoPrecoBo.Salvar(new EstCotacaoPreco { IdCotacaoForn = 3, IdProduto = 999 });
            EstCotacaoPrecoBo.Salvar(new EstCotacaoPreco { IdCotacaoForn = 4, IdProduto = est.IdProduto });
            Assert.Equal(2, EstCotacaoPrecoBo.GetAllByCotacaoForn(3).Count);
            // The lookup by supplier-quotation and product also brings DescProd from the stock
            // product's Descricao.
            var read = EstCotacaoPrecoBo.getEstCotacaoPrecoProd(3, est.IdProduto);
            Assert.Equal(2.5m, read.VLRUNIT);
            Assert.Equal("Grampeador", read.DescProd);
            read.MARCA = "M"; EstCotacaoPrecoBo.Alterar(read);
            Assert.Equal("M", EstCotacaoPrecoBo.getEstCotacaoPreco(p.IdCotacaoFornProd).MARCA);
            EstCotacaoPrecoBo.ExcluirAllByCotacao(3);
            // Deleting by IdCotacaoForn 3 removes both of its rows and keeps the row for 4.
            Assert.Single(EstCotacaoPrecoBo.GetAll());
        }
    }
}
