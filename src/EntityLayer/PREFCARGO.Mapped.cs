/*
 * PREFCARGO is an Entity Framework entity. It has scalar columns, single-valued navigation
 * properties and collection navigations. The constructor gives each collection an empty HashSet,
 * so code can add related rows to a new instance without checking for null. A second partial part
 * of the class adds description properties that it computes from the CODSETOR, CODCARGO and
 * IDSETORPREF columns. The virtual navigation properties let Entity Framework override them with
 * lazy-loading proxies.
 */
namespace EntityLayer
{
    using System;
    using System.Collections.Generic;

    public partial class PREFCARGO
    {
        /// <summary>
        /// Fills the six collection navigations with empty HashSets. Without this, adding to
        /// ComInterna, Protocolo, DocGer and the others on a freshly constructed instance would
        /// throw a NullReferenceException.
        /// </summary>
        public PREFCARGO()
        {
            this.ComInterna2 = new HashSet<ComInterna2>();
            this.ProtocoloDesp = new HashSet<ProtocoloDesp>();
            this.ComInterna = new HashSet<ComInterna>();
            this.Protocolo = new HashSet<Protocolo>();
            this.DocGer = new HashSet<DocGer>();
            this.PREFPROGRAMAINT = new HashSet<PREFPROGRAMAINT>();
        }

        /// <summary>
        /// Key of the row. Protocolo.IDPREFCARGO and ProtocoloDesp.IDPREFCARGO hold this value.
        /// </summary>
        public int IDPREFCARGO { get; set; }
        public int CODPREFEITURA { get; set; }
        public string CODEXERCICIO { get; set; }
        public int CODSETOR { get; set; }
        /// <summary>
        /// DescCargo looks up its description through this value only when it is greater than 0.
        /// </summary>
        public int CODCARGO { get; set; }
        public int CODDIRIGENTE { get; set; }
        public string ATONOMEACAO { get; set; }
        public string ATONUMERO { get; set; }
        public Nullable<System.DateTime> ATODATA { get; set; }
        public string SITUACAO { get; set; }
        public Nullable<System.DateTime> DTSITUACAO { get; set; }
        public string MOTIVOSITUACAO { get; set; }
        public string OPCAD { get; set; }
        public Nullable<System.DateTime> DTCADASTRO { get; set; }
        /// <summary>
        /// Nullable, unlike the CODxxx columns, which are plain ints and default to 0 when unset.
        /// </summary>
        public Nullable<int> idtratamento { get; set; }
        public Nullable<int> IDPERFIL { get; set; }
        /// <summary>
        /// DescSetor looks this up only when it has a value greater than 0. A null or a
        /// non-positive value leaves that property null.
        /// </summary>
        public Nullable<int> IDSETORPREF { get; set; }
        public string NOME { get; set; }
        public string EMAIL { get; set; }
        public string SENHA { get; set; }
        public string CELULAR { get; set; }

        /// <summary>
        /// The single-valued navigations are virtual, so a proxy can load the related row on first
        /// access when lazy loading is enabled.
        /// </summary>
        public virtual DIRIGENTE DIRIGENTE { get; set; }
        public virtual PERFIL PERFIL { get; set; }
        public virtual SETOR SETOR { get; set; }
        public virtual PREFEITURA PREFEITURA { get; set; }
        public virtual ICollection<ComInterna2> ComInterna2 { get; set; }
        public virtual CARGO CARGO { get; set; }
        public virtual ICollection<ProtocoloDesp> ProtocoloDesp { get; set; }
        public virtual ICollection<ComInterna> ComInterna { get; set; }
        public virtual ICollection<Protocolo> Protocolo { get; set; }
        public virtual SETORPREF SETORPREF { get; set; }
        public virtual ICollection<DocGer> DocGer { get; set; }
        public virtual ICollection<PREFPROGRAMAINT> PREFPROGRAMAINT { get; set; }
    }
}
