/*
 * Entity Framework 6 DbContext for the gestaopub database that exposes one DbSet per entity type
 * and wraps stored procedures as typed methods. Its model comes from mapping metadata in the
 * connection string rather than from code-first conventions. Every instance runs with lazy loading
 * off, so navigation properties on loaded entities stay empty unless the caller loads them. All
 * the procedure wrappers follow one pattern: each argument becomes a named ObjectParameter, a null
 * argument becomes a typed parameter with no value, and the call is passed to the underlying
 * ObjectContext.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;

namespace EntityLayer
{
    public class gestaopubEntities : DbContext
    {
        /// <summary>
        /// The "name=" form makes EF read the gestaopubEntities connection string from the
        /// application configuration and fail if it is absent, rather than treating the text as a
        /// database name.
        /// </summary>
        public gestaopubEntities()
            : base("name=gestaopubEntities")
        {
            // With lazy loading off, reading a navigation such as OrdemForn.FORNECEDOR on a
            // queried entity gives null or an empty collection unless Include or explicit loading
            // was used; the computed properties in the entity classes run their own queries by key
            // instead.
            base.Configuration.LazyLoadingEnabled = false;
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // EF calls this only when it builds the model by code first, which happens if the
            // connection string lacks model metadata; throwing makes that misconfiguration fail on
            // first use instead of building a guessed model.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Each DbSet is a query root for one entity type, and adds or removes made through it are
        /// tracked by this context until SaveChanges.
        /// </summary>
        public virtual DbSet<ESTADO> ESTADO { get; set; }
        public virtual DbSet<EstSecao> EstSecao { get; set; }
        public virtual DbSet<EstSubGrupo> EstSubGrupo { get; set; }
        public virtual DbSet<EstUnidade> EstUnidade { get; set; }
        public virtual DbSet<Negativa> Negativa { get; set; }
        public virtual DbSet<EstGrupo> EstGrupo { get; set; }
        public virtual DbSet<FornGrupo> FornGrupo { get; set; }
        public virtual DbSet<FORNDOC> FORNDOC { get; set; }
        public virtual DbSet<Contrato> Contrato { get; set; }
        public virtual DbSet<EstCotacaoPreco> EstCotacaoPreco { get; set; }
        public virtual DbSet<EstEstoque> EstEstoque { get; set; }
        public virtual DbSet<CIDADE> CIDADE { get; set; }
        public virtual DbSet<PERFIL> PERFIL { get; set; }
        public virtual DbSet<PERFILTAF> PERFILTAF { get; set; }
        public virtual DbSet<TAREFASOP> TAREFASOP { get; set; }
        public virtual DbSet<DIRIGENTE> DIRIGENTE { get; set; }
        public virtual DbSet<ProtocSigilo> ProtocSigilo { get; set; }
        public virtual DbSet<EstCotacaoProd> EstCotacaoProd { get; set; }
        public virtual DbSet<ReqItens> ReqItens { get; set; }
        public virtual DbSet<ReqItensRel> ReqItensRel { get; set; }
        public virtual DbSet<OrdemForn> OrdemForn { get; set; }
        public virtual DbSet<FORNECEDOR> FORNECEDOR { get; set; }
        public virtual DbSet<Items> Items { get; set; }
        public virtual DbSet<SETOR> SETOR { get; set; }
        public virtual DbSet<PREFCARGO> PREFCARGO { get; set; }
        public virtual DbSet<PREFEITURA> PREFEITURA { get; set; }
        public virtual DbSet<ComInterna2> ComInterna2 { get; set; }
        public virtual DbSet<CARGO> CARGO { get; set; }
        public virtual DbSet<INTERESSADO> INTERESSADO { get; set; }
        public virtual DbSet<ProtocoloDesp> ProtocoloDesp { get; set; }
        public virtual DbSet<Requisicao> Requisicao { get; set; }
        public virtual DbSet<ComInterna> ComInterna { get; set; }
        public virtual DbSet<Protocolo> Protocolo { get; set; }
        public virtual DbSet<EstCotacaoForn> EstCotacaoForn { get; set; }
        public virtual DbSet<SETORPREF> SETORPREF { get; set; }
        public virtual DbSet<ORGAOEXTERNO> ORGAOEXTERNO { get; set; }
        public virtual DbSet<Tratamento> Tratamento { get; set; }
        public virtual DbSet<DOCTIPO> DOCTIPO { get; set; }
        public virtual DbSet<ORGAOFEDERAL> ORGAOFEDERAL { get; set; }
        public virtual DbSet<PREFPROGRAMA2> PREFPROGRAMA2 { get; set; }
        public virtual DbSet<PREFPROGRAMAANEXO> PREFPROGRAMAANEXO { get; set; }
        public virtual DbSet<PREFPROGRAMASIT> PREFPROGRAMASIT { get; set; }
        public virtual DbSet<ReqContrato> ReqContrato { get; set; }
        public virtual DbSet<DOCUMENTO> DOCUMENTO { get; set; }
        public virtual DbSet<DOCVARIAVEIS> DOCVARIAVEIS { get; set; }
        public virtual DbSet<DOCVARDOC> DOCVARDOC { get; set; }
        public virtual DbSet<DOCORGAO> DOCORGAO { get; set; }
        public virtual DbSet<DOCORGAOSETOR> DOCORGAOSETOR { get; set; }
        public virtual DbSet<ViewPrefCargo> ViewPrefCargo { get; set; }
        public virtual DbSet<ViewProtocolo> ViewProtocolo { get; set; }
        public virtual DbSet<ViewProtocoloDesp> ViewProtocoloDesp { get; set; }
        public virtual DbSet<ViewItems> ViewItems { get; set; }
        public virtual DbSet<ViewReqItens> ViewReqItens { get; set; }
        public virtual DbSet<NOTAFISCAL> NOTAFISCAL { get; set; }
        public virtual DbSet<NOTAFISCAL2> NOTAFISCAL2 { get; set; }
        public virtual DbSet<DocGer> DocGer { get; set; }
        public virtual DbSet<EstCotacao> EstCotacao { get; set; }
        public virtual DbSet<TAREFAS> TAREFAS { get; set; }
        public virtual DbSet<ViewPefilTaf> ViewPefilTaf { get; set; }
        public virtual DbSet<Docs_Anexados> Docs_Anexados { get; set; }
        public virtual DbSet<PREFPROGRAMA> PREFPROGRAMA { get; set; }
        public virtual DbSet<PREFPROGRAMAINT> PREFPROGRAMAINT { get; set; }
        public virtual DbSet<ProtocAlerta> ProtocAlerta { get; set; }
        public virtual DbSet<PREFLICITA> PREFLICITA { get; set; }
        public virtual DbSet<PREFLICITAANEXO> PREFLICITAANEXO { get; set; }
        public virtual DbSet<PREFFOLHA> PREFFOLHA { get; set; }
        public virtual DbSet<ContratoItems> ContratoItems { get; set; }
        public virtual DbSet<OrdemForn2> OrdemForn2 { get; set; }
        public virtual DbSet<ChatUsers> ChatUsers { get; set; }
        public virtual DbSet<ChatMessage> ChatMessage { get; set; }
        public virtual DbSet<PREFLEGISLA> PREFLEGISLA { get; set; }
    
        /// <summary>
        /// Runs the GetId function import with IdEmpresa, Tabela and Soma and returns a result of
        /// nullable ints. The ObjectResult reads from an open data reader and can be enumerated
        /// only once, so read it a single time, for example with FirstOrDefault.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> GetId(Nullable<int> idEmpresa, string tabela, Nullable<int> soma)
        {
            // A null idEmpresa still sends an IdEmpresa parameter, typed int with no value, so the
            // procedure receives a database null rather than a missing argument.
            var idEmpresaParameter = idEmpresa.HasValue ?
                new ObjectParameter("IdEmpresa", idEmpresa) :
                new ObjectParameter("IdEmpresa", typeof(int));
    
            var tabelaParameter = tabela != null ?
                new ObjectParameter("Tabela", tabela) :
                new ObjectParameter("Tabela", typeof(string));
    
            var somaParameter = soma.HasValue ?
                new ObjectParameter("Soma", soma) :
                new ObjectParameter("Soma", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("GetId", idEmpresaParameter, tabelaParameter, somaParameter);
        }
    
        /// <summary>
        /// Returns SETORPREF entities from spSetoresPorPai for the given Id; because the result
        /// type is an entity, the rows are attached to this context under the default AppendOnly
        /// merge option.
        /// </summary>
        public virtual ObjectResult<SETORPREF> spSetoresPorPai(Nullable<int> id)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("Id", id) :
                new ObjectParameter("Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SETORPREF>("spSetoresPorPai", idParameter);
        }
    
        /// <summary>
        /// Same call with an explicit MergeOption: NoTracking returns detached objects, while
        /// OverwriteChanges replaces the values of already tracked SETORPREF instances with the
        /// database rows.
        /// </summary>
        public virtual ObjectResult<SETORPREF> spSetoresPorPai(Nullable<int> id, MergeOption mergeOption)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("Id", id) :
                new ObjectParameter("Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SETORPREF>("spSetoresPorPai", mergeOption, idParameter);
        }
    
        /// <summary>
        /// Calls spGetSetorPai with Id and maps the rows to SETORPREF under AppendOnly, so a
        /// SETORPREF already tracked with the same key keeps its in-memory values.
        /// </summary>
        public virtual ObjectResult<SETORPREF> spGetSetorPai(Nullable<int> id)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("Id", id) :
                new ObjectParameter("Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SETORPREF>("spGetSetorPai", idParameter);
        }
    
        /// <summary>
        /// Overload of spGetSetorPai that takes the MergeOption, which is passed ahead of the
        /// parameters as ExecuteFunction expects.
        /// </summary>
        public virtual ObjectResult<SETORPREF> spGetSetorPai(Nullable<int> id, MergeOption mergeOption)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("Id", id) :
                new ObjectParameter("Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SETORPREF>("spGetSetorPai", mergeOption, idParameter);
        }
    
        /// <summary>
        /// Wraps spSelectContratoItems with five filters, each matched by name to a procedure
        /// parameter; a null filter becomes a typed database null, with soComSaldo typed as string
        /// and the others as int.
        /// </summary>
        public virtual ObjectResult<spSelectContratoItems_Result> spSelectContratoItems(Nullable<int> codPrefeitura, Nullable<int> idContratoOp, Nullable<int> codProduto, Nullable<int> codForn, string soComSaldo)
        {
            var codPrefeituraParameter = codPrefeitura.HasValue ?
                new ObjectParameter("CodPrefeitura", codPrefeitura) :
                new ObjectParameter("CodPrefeitura", typeof(int));
    
            var idContratoOpParameter = idContratoOp.HasValue ?
                new ObjectParameter("IdContratoOp", idContratoOp) :
                new ObjectParameter("IdContratoOp", typeof(int));
    
            var codProdutoParameter = codProduto.HasValue ?
                new ObjectParameter("CodProduto", codProduto) :
                new ObjectParameter("CodProduto", typeof(int));
    
            var codFornParameter = codForn.HasValue ?
                new ObjectParameter("CodForn", codForn) :
                new ObjectParameter("CodForn", typeof(int));
    
            var soComSaldoParameter = soComSaldo != null ?
                new ObjectParameter("SoComSaldo", soComSaldo) :
                new ObjectParameter("SoComSaldo", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spSelectContratoItems_Result>("spSelectContratoItems", codPrefeituraParameter, idContratoOpParameter, codProdutoParameter, codFornParameter, soComSaldoParameter);
        }
    
        /// <summary>
        /// Calls spSetoresPorFilho for the given Id and returns SETORPREF rows tracked under
        /// AppendOnly; like every ObjectResult here, the result can be enumerated only once.
        /// </summary>
        public virtual ObjectResult<SETORPREF> spSetoresPorFilho(Nullable<int> id)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("Id", id) :
                new ObjectParameter("Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SETORPREF>("spSetoresPorFilho", idParameter);
        }
    
        /// <summary>
        /// MergeOption overload of spSetoresPorFilho, for example NoTracking for results that
        /// should not enter the context.
        /// </summary>
        public virtual ObjectResult<SETORPREF> spSetoresPorFilho(Nullable<int> id, MergeOption mergeOption)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("Id", id) :
                new ObjectParameter("Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SETORPREF>("spSetoresPorFilho", mergeOption, idParameter);
        }
    
        /// <summary>
        /// Runs SPSelectItems_Contratos with CodPrefeitura and Descricao; the descricao string is
        /// passed unchanged, and a null becomes a typed string null.
        /// </summary>
        public virtual ObjectResult<SPSelectItems_Contratos_Result> SPSelectItems_Contratos(Nullable<int> codPrefeitura, string descricao)
        {
            var codPrefeituraParameter = codPrefeitura.HasValue ?
                new ObjectParameter("CodPrefeitura", codPrefeitura) :
                new ObjectParameter("CodPrefeitura", typeof(int));
    
            var descricaoParameter = descricao != null ?
                new ObjectParameter("Descricao", descricao) :
                new ObjectParameter("Descricao", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SPSelectItems_Contratos_Result>("SPSelectItems_Contratos", codPrefeituraParameter, descricaoParameter);
        }
    }
}
