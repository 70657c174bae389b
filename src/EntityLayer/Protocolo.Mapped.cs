/*
 * Protocolo is an Entity Framework entity. Its columns include the code, the dates, the sector ids
 * and the interested-party and subject ids, many of them nullable. It has navigations to
 * DIRIGENTE, PREFCARGO, PREFEITURA, SETOR and SETORPREF. It also has five collections, which the
 * constructor starts empty: ProtocoloDesp, Requisicao, ProtocSigilo, Docs_Anexados and
 * ProtocAlerta. A second partial part of the class resolves names and the date of the last
 * dispatch from these ids.
 */
namespace EntityLayer
{
    using System;
    using System.Collections.Generic;

    public partial class Protocolo
    {
        /// <summary>
        /// Empty HashSets let callers add related rows to a new protocol without null checks.
        /// </summary>
        public Protocolo()
        {
            this.ProtocoloDesp = new HashSet<ProtocoloDesp>();
            this.Requisicao = new HashSet<Requisicao>();
            this.ProtocSigilo = new HashSet<ProtocSigilo>();
            this.Docs_Anexados = new HashSet<Docs_Anexados>();
            this.ProtocAlerta = new HashSet<ProtocAlerta>();
        }

        /// <summary>
        /// Key of the row. ProtocoloDesp.IdProtocolo refers to it, and DataENT looks up dispatches
        /// by it.
        /// </summary>
        public int IdProtocolo { get; set; }
        public int CODPREFEITURA { get; set; }
        /// <summary>
        /// Held as a string. ProtocoloDesp.CodigoDoProtocolo copies it out.
        /// </summary>
        public string CodProtocolo { get; set; }
        public Nullable<System.DateTime> DtEmissao { get; set; }
        public int CODSETOR { get; set; }
        /// <summary>
        /// A plain int. NomeInteressado treats 0 and negative values as "no interested party" and
        /// returns a space.
        /// </summary>
        public int CODINTERESSADO { get; set; }
        public int CODASSUNTO { get; set; }
        public string Objeto { get; set; }
        public string Assunto { get; set; }
        public string Situacao { get; set; }
        public int CODDIRIGENTE { get; set; }
        public string OPCAD { get; set; }
        public Nullable<System.DateTime> DTCADASTRO { get; set; }
        public Nullable<int> IdDia { get; set; }
        public Nullable<int> CodSetorOri { get; set; }
        public string ANEXOS { get; set; }
        /// <summary>
        /// NomeSetorDestino resolves this through SetorPrefBo when it has a value.
        /// </summary>
        public Nullable<int> IDSETORPREF { get; set; }
        public Nullable<int> IDSETORPREFORI { get; set; }
        /// <summary>
        /// Nullable link to a PREFCARGO row, exposed through the PREFCARGO navigation.
        /// </summary>
        public Nullable<int> IDPREFCARGO { get; set; }
        public Nullable<int> IDPROTOCOLOPAI { get; set; }
        public Nullable<System.DateTime> DTDEVOLVE { get; set; }
        public Nullable<int> IDSETORDEVOLVE { get; set; }
        public Nullable<int> IDSETORRETORNO { get; set; }
        public string NUMPASTA { get; set; }

        public virtual DIRIGENTE DIRIGENTE { get; set; }
        public virtual PREFCARGO PREFCARGO { get; set; }
        public virtual PREFEITURA PREFEITURA { get; set; }
        /// <summary>
        /// DataENT does not use this collection. It fetches the last dispatch through
        /// ProtocoloDespBo instead.
        /// </summary>
        public virtual ICollection<ProtocoloDesp> ProtocoloDesp { get; set; }
        public virtual ICollection<Requisicao> Requisicao { get; set; }
        public virtual ICollection<ProtocSigilo> ProtocSigilo { get; set; }
        public virtual SETOR SETOR { get; set; }
        public virtual SETORPREF SETORPREF { get; set; }
        public virtual ICollection<Docs_Anexados> Docs_Anexados { get; set; }
        public virtual ICollection<ProtocAlerta> ProtocAlerta { get; set; }
    }
}
