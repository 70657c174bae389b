/*
 * Tests the registry business classes and the generic data-access class. The registries are
 * positions, cities, states, simple lookup tables, interested parties, city halls, tasks, profiles
 * and their task links, sectors and city hall sectors, holders, and chat. Most tests save a few
 * rows, then check the filtering, ordering and de-duplication of the list methods before changing
 * and deleting one row. SetorPref is tested hardest: parent and child walks, and a visibility rule
 * that depends on the sector TIPO. The last test uses ClasseBaseDao directly, with property names
 * and query strings passed as text, and checks the exceptions it raises.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;
using Business;
using EntityLayer;
using Xunit;

namespace gestaopub.Tests
{
    public class RegistryTests : Db
    {
        [Fact]
        public void Cargo_SaveChangeDelete_AndListByPrefeituraOncePerPosition()
        {
            var b = new CARGO { DESCRICAO = "B Chefe" };
            var a = new CARGO { DESCRICAO = "A Assessor" };
            var other = new CARGO { DESCRICAO = "C Outro" };
            CargoBo.Salvar(b); CargoBo.Salvar(a); CargoBo.Salvar(other);
            // Position b is linked to city hall 7 twice and a once. The list below must return
            // each position once, sorted by description, and leave out city hall 8's position.
            foreach (var c in new[] { b, b, a }) PrefCargoBo.Salvar(new PREFCARGO { CODPREFEITURA = 7, CODCARGO = c.CODCARGO });
            PrefCargoBo.Salvar(new PREFCARGO { CODPREFEITURA = 8, CODCARGO = other.CODCARGO });

            Assert.Equal(new[] { "A Assessor", "B Chefe" }, CargoBo.GetCargoByPrefeituraID(7).Select(c => c.DESCRICAO));

            a.DESCRICAO = "A2";
            CargoBo.Alterar(a);
            Assert.Equal("A2", CargoBo.getbyId(a.CODCARGO).DESCRICAO);
            CargoBo.Excluir(a);
            Assert.Null(CargoBo.getbyId(a.CODCARGO));
            // Three positions were saved and one deleted, which leaves 2.
            Assert.Equal(2, CargoBo.GetAll().Count);
        }

        [Fact]
        public void Cidade_ByUfOrderedByName_UnknownCodeNull()
        {
            CidadeBo.Salvar(new CIDADE { CODCIDADE = "2", UF = "SP", NOME = "Santos" });
            CidadeBo.Salvar(new CIDADE { CODCIDADE = "1", UF = "SP", NOME = "Campinas" });
            CidadeBo.Salvar(new CIDADE { CODCIDADE = "3", UF = "MG", NOME = "Betim" });
            Assert.Equal(new[] { "Campinas", "Santos" }, CidadeBo.GetAllByUF("SP").Select(c => c.NOME));
            Assert.Equal("Betim", CidadeBo.GetCidade("3").NOME);
            // An unknown city code returns null instead of throwing.
            Assert.Null(CidadeBo.GetCidade("9"));
        }

        [Fact]
        public void Estado_OrdersAndExcluirOfAbsentSiglaDoesNothing()
        {
            EstadoBo.Salvar(new ESTADO { SIGLA = "SP", DESCRICAO = "Sao Paulo" });
            EstadoBo.Salvar(new ESTADO { SIGLA = "MG", DESCRICAO = "Minas Gerais" });
            EstadoBo.Salvar(new ESTADO { SIGLA = "AC", DESCRICAO = "Acre" });
            // GetAll orders by SIGLA and GetAllByAlfa by DESCRICAO. Both give the same sequence
            // here only because the two orders agree for these three rows.
            Assert.Equal(new[] { "AC", "MG", "SP" }, EstadoBo.GetAll().Select(e => e.SIGLA));
            Assert.Equal(new[] { "Acre", "Minas Gerais", "Sao Paulo" }, EstadoBo.GetAllByAlfa().Select(e => e.DESCRICAO));
            // Deleting a state that was never saved does not throw and leaves the others
            // untouched.
            EstadoBo.Excluir(new ESTADO { SIGLA = "RJ" });
            EstadoBo.Excluir(new ESTADO { SIGLA = "MG" });
            Assert.Equal(new[] { "AC", "SP" }, EstadoBo.GetAll().Select(e => e.SIGLA));
        }

        [Fact]
        public void SimpleRegistries_SaveReadChangeDelete()
        {
            var d = new DIRIGENTE { NOME = "Ana" };
            DirigenteBo.Salvar(d);
            d.NOME = "Ana Maria"; DirigenteBo.Alterar(d);
            Assert.Equal("Ana Maria", DirigenteBo.getbyId(d.CODDIRIGENTE).NOME);
            DirigenteBo.Excluir(d);
            Assert.Empty(DirigenteBo.GetAll());

            var t = new Tratamento { Descricao = "Senhor" };
            TratamentoBo.Salvar(t); TratamentoBo.Salvar(new Tratamento { Descricao = "Doutor" });
            Assert.Equal(new[] { "Doutor", "Senhor" }, TratamentoBo.GetAllByAlfa().Select(x => x.Descricao));
            Assert.Equal("Senhor", TratamentoBo.getbyId(t.IdTratamento).Descricao);
            TratamentoBo.Excluir(t);
            Assert.Single(TratamentoBo.GetAll());

            var o = new ORGAOFEDERAL { DESCRICAO = "MEC" };
            OrgaoFederalBo.Salvar(o);
            o.DESCRICAO = "FNDE"; OrgaoFederalBo.Alterar(o);
            Assert.Equal("FNDE", OrgaoFederalBo.getbyId(o.IDORGAOFED).DESCRICAO);
            OrgaoFederalBo.Excluir(o);
            Assert.Empty(OrgaoFederalBo.GetAll());

            var s = new PREFPROGRAMASIT { IDPROGRAMASIT = "AB", DESCRICAO = "Aberto" };
            ProgramaSitBo.Salvar(s);
            s.DESCRICAO = "Em aberto"; ProgramaSitBo.Alterar(s);
            // This lookup table is keyed by the string IDPROGRAMASIT, not by a number.
            Assert.Equal("Em aberto", ProgramaSitBo.getbyId("AB").DESCRICAO);
            ProgramaSitBo.Excluir(s);
            Assert.Empty(ProgramaSitBo.GetAll());

            var n = new Negativa { Descricao = "CND" };
            NegativaBo.Salvar(n);
            n.Descricao = "CND federal"; NegativaBo.Alterar(n);
            Assert.Equal("CND federal", NegativaBo.GetNegativa(n.IdNegativa).Descricao);
            NegativaBo.Excluir(n);
            Assert.Empty(NegativaBo.GetAll());

            var dt = new DOCTIPO { DESCRICAO = "Oficio" };
            DocTipoBo.Salvar(dt);
            dt.DESCRICAO = "Memorando"; DocTipoBo.Alterar(dt);
            Assert.Equal("Memorando", DocTipoBo.getbyId(dt.IDDOCTIPO).DESCRICAO);
            DocTipoBo.Excluir(dt);
            Assert.Empty(DocTipoBo.GetAll());
        }

        [Fact]
        public void Interessado_ByPrefeituraComparesCodeAsText()
        {
            var i = new INTERESSADO { DESCRICAO = "Zeca", codPrefeitura = "12" };
            InteressadoBo.Salvar(i);
            InteressadoBo.Salvar(new INTERESSADO { DESCRICAO = "Bia", codPrefeitura = "12" });
            InteressadoBo.Salvar(new INTERESSADO { DESCRICAO = "Caio", codPrefeitura = "120" });
            // The integer city hall code is compared with the text field as a whole value. "12"
            // matches, but "120" does not.
            Assert.Equal(new[] { "Bia", "Zeca" }, InteressadoBo.GetAllByCodPrefeitura(12).Select(x => x.DESCRICAO));
            i.DESCRICAO = "Jose"; InteressadoBo.Alterar(i);
            Assert.Equal("Jose", InteressadoBo.getbyId(i.CODINTERESSADO).DESCRICAO);
            InteressadoBo.Excluir(i);
            // After "Jose" is deleted, the alphabetical list has only the two remaining parties,
            // from both city halls.
            Assert.Equal(new[] { "Bia", "Caio" }, InteressadoBo.GetAllAlfa().Select(x => x.DESCRICAO));
        }

        [Fact]
        public void Prefeitura_ByCnpjAndExternalOnly()
        {
            var p = new PREFEITURA { DESCRICAO = "Campinas", CNPJ = "111", TIPO = "PM" };
            PrefeituraBo.Salvar(p);
            PrefeituraBo.Salvar(new PREFEITURA { DESCRICAO = "Zeta", TIPO = "EX" });
            PrefeituraBo.Salvar(new PREFEITURA { DESCRICAO = "Alfa", TIPO = "EX" });
            Assert.Equal(p.CODPREFEITURA, PrefeituraBo.getPrefeiturabyCNPJ("111").CODPREFEITURA);
            // Only TIPO "EX" city halls are listed, sorted by description. The "PM" one is left
            // out.
            Assert.Equal(new[] { "Alfa", "Zeta" }, PrefeituraBo.GetAllExternoAlfa().Select(x => x.DESCRICAO));
            p.CIDADE = "Campinas"; PrefeituraBo.Alterar(p);
            Assert.Equal("Campinas", PrefeituraBo.getPrefeitura(p.CODPREFEITURA).CIDADE);
            PrefeituraBo.Excluir(p);
            Assert.Equal(2, PrefeituraBo.GetAllAlfa().Count);
        }

        [Fact]
        public void Tarefas_ByAbrev()
        {
            var t = new TAREFAS { ABREV = "PROT", DESCRICAO = "Protocolo" };
            TarefasBo.Salvar(t);
            TarefasBo.Salvar(new TAREFAS { ABREV = "REQ", DESCRICAO = "Requisicao" });
            Assert.Equal(t.IDTAREFA, TarefasBo.GetTarefaByAbrev("PROT").IDTAREFA);
            t.DESCRICAO = "Protocolos"; TarefasBo.Alterar(t);
            Assert.Equal("Protocolos", TarefasBo.GetTarefa(t.IDTAREFA).DESCRICAO);
            TarefasBo.Excluir(t);
            Assert.Single(TarefasBo.GetAllAlfa());
        }

        [Fact]
        public void Perfil_ValidarAndByEmpresa()
        {
            // A three-character description produces validation messages, while a five-character
            // one produces none. Validar returns the messages instead of throwing.
            Assert.NotEmpty(PerfilBo.Validar(new PERFIL { DESCRICAO = "Adm" }));
            Assert.Empty(PerfilBo.Validar(new PERFIL { DESCRICAO = "Admin" }));
            var p = new PERFIL { IDEMPRESA = 1, DESCRICAO = "Zelador" };
            PerfilBo.Salvar(p);
            PerfilBo.Salvar(new PERFIL { IDEMPRESA = 1, DESCRICAO = "Admin" });
            PerfilBo.Salvar(new PERFIL { IDEMPRESA = 2, DESCRICAO = "Outro" });
            Assert.Equal(new[] { "Admin", "Zelador" }, PerfilBo.GetAllByEmpresaAlfa(1).Select(x => x.DESCRICAO));
            p.DESCRICAO = "Zeladoria"; PerfilBo.Alterar(p);
            Assert.Equal("Zeladoria", PerfilBo.getPerfil(p.IDPERFIL).DESCRICAO);
            PerfilBo.Excluir(p);
            Assert.Equal(2, PerfilBo.GetAll().Count);
        }

        [Fact]
        public void PerfilTaf_ListsQueriesMenuAndExcluirByPerfil()
        {
            var pai = new TAREFAS { ABREV = "CAD", DESCRICAO = "Cadastros", IDPAI = 0, ORDEM = 1 };
            // IDPAI 5 is a fixed value, not the id of pai. Both children share it, which lets the
            // query below select them as a group.
            var t2 = new TAREFAS { ABREV = "PRO", DESCRICAO = "Protocolo", IDPAI = 5, ORDEM = 2 };
            var t1 = new TAREFAS { ABREV = "SET", DESCRICAO = "Setores", IDPAI = 5, ORDEM = 1 };
            var op = new TAREFAS { ABREV = "BTN", DESCRICAO = "Botao", TIPO = "B" };
            foreach (var t in new[] { pai, t2, t1, op }) TarefasBo.Salvar(t);
            foreach (var t in new[] { pai, t2, t1, op }) PerfilTafBo.Salvar(new PERFILTAF { IDPERFIL = 3, IDTAREFA = t.IDTAREFA });
            PerfilTafBo.Salvar(new PERFILTAF { IDPERFIL = 4, IDTAREFA = t1.IDTAREFA });

            Assert.Equal(t2.IDTAREFA, PerfilTafBo.getByTarefaAbrev(3, "PRO").IDTAREFA);
            Assert.Null(PerfilTafBo.getByTarefaAbrev(4, "PRO"));
            Assert.Equal(4, PerfilTafBo.GetAllByPerfil(3).Count);
            // The menu leaves out the TIPO "B" task. The expected order puts the IDPAI 0 entry
            // first, then the IDPAI 5 entries by ORDEM (Setores 1 before Protocolo 2).
            Assert.Equal(new[] { "Cadastros", "Setores", "Protocolo" }, PerfilTafBo.GetAllByPerfilMenu(3).Select(v => v.DescTarefa));
            // The filter is a dynamic LINQ string whose @0 and @1 are replaced by the list values
            // 3 and 5. "ORDEM descending" reverses the order seen in the menu.
            var q = PerfilTafBo.GetAllByQuery("IDPERFIL == @0 && IDPAI == @1", new List<object> { 3, 5 }, "ORDEM descending");
            Assert.Equal(new[] { "Protocolo", "Setores" }, q.Select(v => v.DescTarefa));

            var link = PerfilTafBo.getByTarefa(3, t1.IDTAREFA);
            // The link view carries its task's IDPAI and description, so callers need no separate
            // task lookup.
            Assert.Equal(5, link.IDPAI);
            Assert.Equal("Setores", link.DescTarefa);
            Assert.Equal(link.IDPERFILTAF, PerfilTafBo.GetByID(link.IDPERFILTAF).IDPERFILTAF);

            // Only profile 3's links go. Profile 4's single link must survive.
            PerfilTafBo.ExcluirByPerfil(3);
            Assert.Empty(PerfilTafBo.GetAllByPerfil(3));
            Assert.Single(PerfilTafBo.GetAllByPerfil(4));
        }

        [Fact]
        public void Setor_ByPrefeituraOnceInOrderAndDestinoLeavesCurrentOut()
        {
            var a = new SETOR { DESCRICAO = "Administracao" };
            var b = new SETOR { DESCRICAO = "Saude" };
            var c = new SETOR { DESCRICAO = "Compras" };
            SetorBo.Salvar(b); SetorBo.Salvar(c); SetorBo.Salvar(a);
            // Administracao is linked to city hall 1 twice. The list below still returns it once,
            // alphabetically. The destination variant leaves out the sector passed in.
            foreach (var s in new[] { a, a, b, c }) SetorPrefBo.Salvar(new SETORPREF { CODPREFEITURA = 1, CODSETOR = s.CODSETOR, DESCRICAO = s.DESCRICAO });
            Assert.Equal(new[] { "Administracao", "Compras", "Saude" }, SetorBo.GetAllByPrefeituraAlfa(1).Select(s => s.DESCRICAO));
            Assert.Equal(new[] { "Compras", "Saude" }, SetorBo.GetAllByPrefeituraAlfaDestino(1, a.CODSETOR).Select(s => s.DESCRICAO));
            b.GERENCIAL = "S"; SetorBo.Alterar(b);
            Assert.Equal("S", SetorBo.GetSetor(b.CODSETOR).GERENCIAL);
            SetorBo.Excluir(b);
            Assert.Equal(new[] { "Administracao", "Compras" }, SetorBo.GetAllByAlfa().Select(s => s.DESCRICAO));
        }

        /// <summary>
        /// Saves a city hall sector with the given type and optional parent and returns it with its
        /// generated IDSETORPREF. The hierarchy tests need those ids to set up parents.
        /// </summary>
        SETORPREF Setor(int pref, string tipo, string desc, int? pai = null)
        {
            var s = new SETORPREF { CODPREFEITURA = pref, TIPO = tipo, DESCRICAO = desc, IDPAI = pai };
            SetorPrefBo.Salvar(s);
            return s;
        }

        [Fact]
        public void SetorPref_TreeFunctionsAndPrefeituraInclude()
        {
            var pm = new PREFEITURA { DESCRICAO = "Campinas" };
            PrefeituraBo.Salvar(pm);
            var gb = Setor(pm.CODPREFEITURA, "GB", "Gabinete");
            var sec = Setor(pm.CODPREFEITURA, "SC", "Secretaria", gb.IDSETORPREF);
            var dp = Setor(pm.CODPREFEITURA, "DP", "Departamento", sec.IDSETORPREF);
            Setor(pm.CODPREFEITURA, "DP", "Compras", sec.IDSETORPREF);

            Assert.Equal(new[] { sec.IDSETORPREF }, SetorPrefBo.GetAllByPai(gb.IDSETORPREF).Select(s => s.IDSETORPREF));
            // Walking up from Departamento lists its ancestors nearest first: Secretaria, then
            // Gabinete.
            Assert.Equal(new[] { sec.IDSETORPREF, gb.IDSETORPREF }, SetorPrefBo.GetAllByFilho(dp.IDSETORPREF).Select(s => s.IDSETORPREF));
            Assert.Equal(sec.IDSETORPREF, SetorPrefBo.GetSetorPai(dp.IDSETORPREF));
            // A sector without a parent reports 0, not null.
            Assert.Equal(0, SetorPrefBo.GetSetorPai(gb.IDSETORPREF));

            var list = SetorPrefBo.GetAllByPrefeituraAlfa(pm.CODPREFEITURA);
            Assert.Equal(new[] { "Compras", "Departamento", "Gabinete", "Secretaria" }, list.Select(s => s.DESCRICAO));
            // Each listed sector comes with its PREFEITURA navigation filled in.
            Assert.All(list, s => Assert.Equal("Campinas", s.PREFEITURA.DESCRICAO));
            Assert.Equal(4, SetorPrefBo.GetAllByPrefeitura(pm.CODPREFEITURA).Count);
            // The destination list leaves out the given sector and sorts the rest by description.
            Assert.Equal(new[] { "Compras", "Departamento", "Secretaria" }, SetorPrefBo.GetAllByPrefeituraAlfaDestino(pm.CODPREFEITURA, gb.IDSETORPREF).Select(s => s.DESCRICAO));
            Assert.Equal(new[] { "Compras", "Departamento" }, SetorPrefBo.GetAllByTipoSetor(pm.CODPREFEITURA, "DP").Select(s => s.DESCRICAO));

            dp.SIGLA = "DEP"; SetorPrefBo.Alterar(dp);
            Assert.Equal("DEP", SetorPrefBo.GetSetorPref(dp.IDSETORPREF).SIGLA);
            SetorPrefBo.Excluir(dp);
            Assert.Equal(3, SetorPrefBo.GetAll().Count);
        }

        [Fact]
        public void SetorPref_HierarquiaRulesByTipo()
        {
            var gb = Setor(1, "GB", "Gabinete");
            var gp = Setor(1, "GP", "Gestao");
            var sc = Setor(1, "SC", "Secretaria", gb.IDSETORPREF);
            var dp = Setor(1, "DP", "Departamento", sc.IDSETORPREF);
            var pt = Setor(1, "PT", "Protocolo", dp.IDSETORPREF);
            var pg = Setor(1, "PG", "Programas");
            var xx = Setor(1, "ZZ", "Outro");
            // A GB sector in city hall 2 is saved so the checks below can show that the hierarchy
            // never crosses city halls.
            Setor(2, "GB", "Gabinete de outra cidade");

            Func<SETORPREF, int[]> ids = s => SetorPrefBo.GetAllByPrefeituraHierarquia(1, s.IDSETORPREF).Select(x => x.IDSETORPREF).ToArray();
            // GB: every GB and GP of the city plus its own children, never an SC.
            Assert.Equal(new[] { gb.IDSETORPREF, gp.IDSETORPREF }, ids(gb));
            // SC: the same, plus its children.
            Assert.Equal(new[] { gb.IDSETORPREF, gp.IDSETORPREF, dp.IDSETORPREF }, ids(sc));
            // DP: the children of its parent's parent (SC left out); PT likewise.
            Assert.Empty(ids(dp));
            // PT sits below DP, below SC, below GB. The children of PT's grandparent SC are just
            // DP, so only DP is returned.
            Assert.Equal(new[] { dp.IDSETORPREF }, ids(pt));
            // PG and GP: every sector of the city but the SC.
            var all = new[] { gb, gp, dp, pt, pg, xx }.Select(s => s.IDSETORPREF).ToArray();
            Assert.Equal(all, ids(pg));
            Assert.Equal(all, ids(gp));
            // A type outside the known codes ("ZZ") sees nothing.
            Assert.Empty(ids(xx));
            // With no responsible holder set, DescResp is a single space.
            Assert.Equal(" ", gb.DescResp);
        }

        [Fact]
        public void PrefCargo_ViewListsEmailHierarquiaAndTarefa()
        {
            var cargo = new CARGO { DESCRICAO = "Diretor" };
            CargoBo.Salvar(cargo);
            var setorAnt = new SETOR { DESCRICAO = "Antigo" };
            SetorBo.Salvar(setorAnt);
            var gb = Setor(1, "GB", "Gabinete");
            var sc = Setor(1, "SC", "Secretaria", gb.IDSETORPREF);
            var chefe = new PREFCARGO { CODPREFEITURA = 1, NOME = "Bruno", EMAIL = "b@x", SITUACAO = "AT", IDSETORPREF = gb.IDSETORPREF, CODCARGO = cargo.CODCARGO, CODSETOR = setorAnt.CODSETOR, IDPERFIL = 9 };
            var ana = new PREFCARGO { CODPREFEITURA = 1, NOME = "Ana", SITUACAO = "AT", IDSETORPREF = gb.IDSETORPREF, IDPERFIL = 9 };
            var inativo = new PREFCARGO { CODPREFEITURA = 1, NOME = "Caio", SITUACAO = "IN", IDSETORPREF = gb.IDSETORPREF };
            var secr = new PREFCARGO { CODPREFEITURA = 1, NOME = "Davi", SITUACAO = "AT", IDSETORPREF = sc.IDSETORPREF };
            foreach (var p in new[] { chefe, ana, inativo, secr }) PrefCargoBo.Salvar(p);
            // Making the first holder responsible for gb is what gives it FlagResp "S" and fills
            // the sector's DescResp below.
            gb.IDRESP = chefe.IDPREFCARGO; SetorPrefBo.Alterar(gb);

            // Holders listed by city hall are active ones only, sorted by name. The "IN" holder is
            // missing here but appears in the unfiltered count of 4.
            Assert.Equal(new[] { "Ana", "Bruno", "Davi" }, PrefCargoBo.GetAllByCodPrefeitura(1).Select(p => p.NOME));
            Assert.Equal(4, PrefCargoBo.GetAllByEmpresa(1).Count);
            Assert.Equal(new[] { "Ana", "Bruno" }, PrefCargoBo.GetAllBySetor(1, gb.IDSETORPREF).Select(p => p.NOME));
            // The hierarchy of sc yields the active holders of gb. The holder in sc itself is not
            // included.
            Assert.Equal(new[] { "Ana", "Bruno" }, PrefCargoBo.GetAllByHierarquia(1, sc.IDSETORPREF).Select(p => p.NOME));
            Assert.Equal(2, PrefCargoBo.GetAllByPerfil(1, 9).Count);

            var v = PrefCargoBo.getbyEmail("b@x");
            Assert.Equal("Gabinete", v.DescSetor);
            Assert.Equal("Diretor", v.DescCargo);
            Assert.Equal("Antigo", v.DescSetorAnt);
            Assert.Equal("S", v.FlagResp);
            // A holder who is not responsible for a sector gets an empty FlagResp, not null.
            Assert.Equal("", PrefCargoBo.getbyId(ana.IDPREFCARGO).FlagResp);
            Assert.Equal("Bruno", SetorPrefBo.GetSetorPref(gb.IDSETORPREF).DescResp);

            var p2 = PrefCargoBo.getbyPrefCargo(chefe.IDPREFCARGO);
            Assert.Equal("Gabinete", p2.DescSetor);
            Assert.Equal("Diretor", p2.DescCargo);
            Assert.Equal("Antigo", p2.DescSetorAnt);

            PerfilTafBo.Salvar(new PERFILTAF { IDPERFIL = 9, IDTAREFA = 77 });
            PerfilTafBo.Salvar(new PERFILTAF { IDPERFIL = 9, IDTAREFA = 77 });
            // Two identical profile-task links still return each holder of profile 9 once, in the
            // order the holders were saved.
            Assert.Equal(new[] { chefe.IDPREFCARGO, ana.IDPREFCARGO }, PrefCargoBo.GetAllByTarefa(1, 77).Select(p => p.IDPREFCARGO));

            ana.NOME = "Ana Lima"; PrefCargoBo.Alterar(ana);
            Assert.Equal("Ana Lima", PrefCargoBo.getbyPrefCargo(ana.IDPREFCARGO).NOME);
            // After the deletion, the lookup returns null instead of throwing.
            PrefCargoBo.Excluir(ana);
            Assert.Null(PrefCargoBo.getbyId(ana.IDPREFCARGO));
        }

        [Fact]
        public void Chat_UnreadBySenderAndRecipient()
        {
            ChatUsersBo.Salvar(new ChatUsers { IDPREFCARGO = 5, IP = "x" });
            Assert.Equal("x", ChatUsersBo.getbyId(5).IP);
            var m = new ChatMessage { IDPREFCARGO_FROM = 5, IDPREFCARGO_TO = 6, LIDA = "N", MENSAGEM = "oi" };
            ChatMessageBo.Salvar(m);
            ChatMessageBo.Salvar(new ChatMessage { IDPREFCARGO_FROM = 5, IDPREFCARGO_TO = 6, LIDA = "S" });
            ChatMessageBo.Salvar(new ChatMessage { IDPREFCARGO_FROM = 6, IDPREFCARGO_TO = 5, LIDA = "N" });
            // Each of these lists returns unread messages only. The read message from 5 to 6 and
            // the unread one from 6 to 5 are both left out.
            Assert.Equal(new[] { m.IDMESSAGE }, ChatMessageBo.GetAllByFROM(5).Select(x => x.IDMESSAGE));
            Assert.Equal(new[] { m.IDMESSAGE }, ChatMessageBo.GetAllByTO(6).Select(x => x.IDMESSAGE));
            m.LIDA = "S"; ChatMessageBo.Alterar(m);
            // Marking the only unread message as read empties the recipient's list.
            Assert.Empty(ChatMessageBo.GetAllByTO(6));
            Assert.Equal("oi", ChatMessageBo.getbyId(m.IDMESSAGE).MENSAGEM);
            ChatMessageBo.Excluir(m);
            Assert.Equal(2, ChatMessageBo.GetAll().Count);
            Assert.Null(ChatMessageBo.getbyId(m.IDMESSAGE));
            ChatUsersBo.Excluir(ChatUsersBo.getbyId(5));
            Assert.Empty(ChatUsersBo.GetAll());
            Assert.Null(ChatUsersBo.getbyId(5));
        }

        [Fact]
        public void ClasseBaseDao_GenericAccess()
        {
            var dao = new ClasseBaseDao<FORNECEDOR>();
            dao.Inserir(new FORNECEDOR { IDEMPRESA = 1, NOME = "A" });
            dao.Inserir(new FORNECEDOR { IDEMPRESA = 2, NOME = "B" });
            Assert.Equal(new[] { "A" }, dao.GetAllByEmpresa(1).Select(f => f.NOME));
            // GetByIDAlfa and GetByID take the key property by name: a text value for the first, a
            // numeric one for the second.
            var b = dao.GetByIDAlfa("NOME", "B");
            Assert.Equal("B", dao.GetByID("IDFORN", b.IDFORN).NOME);
            // The query takes a dynamic LINQ filter with numbered placeholders and an order
            // string, here sorting names in reverse.
            Assert.Equal(new[] { "B", "A" }, dao.GetByQuery("IDFORN > @0", new List<object> { 0 }, "NOME descending").Select(f => f.NOME));
            // An id that matches no row throws InvalidOperationException, unlike the Bo lookups,
            // which return null.
            Assert.Throws<InvalidOperationException>(() => dao.GetByID("IDFORN", 999));

            var cidades = new ClasseBaseDao<CIDADE>();
            // A CIDADE without its code fails entity validation on insert. The exception message
            // begins with the Portuguese validation prefix.
            var e = Assert.Throws<DbEntityValidationException>(() => cidades.Inserir(new CIDADE { NOME = "Sem codigo" }));
            Assert.Contains("Os erros de validação são: ", e.Message);
        }
    }
}
