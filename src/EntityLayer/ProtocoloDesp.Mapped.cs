/*
 * ProtocoloDesp is an Entity Framework entity. It holds one dispatch of a Protocolo: text, date
 * and time, source and destination sector ids and destination details stored as text. It has
 * navigations to the protocol, the sector, the position, DIRIGENTE and ORGAOEXTERNO. The
 * constructor starts the Docs_Anexados and ProtocAlerta collections empty. A second partial part
 * of the class resolves the protocol code, the sector names and the dirigente name from these ids.
 */
namespace EntityLayer
{
    using System;
    using System.Collections.Generic;

    public partial class ProtocoloDesp
    {
        public ProtocoloDesp()
        {
            // Empty HashSets keep additions to a new dispatch from throwing.
            this.Docs_Anexados = new HashSet<Docs_Anexados>();
            this.ProtocAlerta = new HashSet<ProtocAlerta>();
        }

        public int IdDespacho { get; set; }
        /// <summary>
        /// Foreign key to Protocolo.IdProtocolo. CodigoDoProtocolo looks the protocol up with it.
        /// </summary>
        public int IdProtocolo { get; set; }
        public string Despacho { get; set; }
        /// <summary>
        /// Non-nullable, unlike DTENT. Both DataENT properties read this value from the last
        /// dispatch.
        /// </summary>
        public System.DateTime Data { get; set; }
        /// <summary>
        /// The time is kept as a string, apart from Data.
        /// </summary>
        public string Hora { get; set; }
        public Nullable<int> CodSetorDest { get; set; }
        public string Situacao { get; set; }
        public int CODSETOR { get; set; }
        public int CODDIRIGENTE { get; set; }
        public Nullable<System.DateTime> DTENT { get; set; }
        public string motivoFC { get; set; }
        /// <summary>
        /// DescSetor resolves this source sector. DescSetorDest resolves IDSETORPREFDEST.
        /// </summary>
        public Nullable<int> IDSETORPREF { get; set; }
        public Nullable<int> IDPREFCARGO { get; set; }
        public Nullable<int> IDSETORPREFDEST { get; set; }
        public Nullable<int> IDORGAOEXTERNO { get; set; }
        /// <summary>
        /// The destination name, title and position are stored as text on the dispatch itself.
        /// </summary>
        public string DEST_NOME { get; set; }
        public Nullable<int> DEST_IDPREFCARGO { get; set; }
        public string DEST_TRATAMENTO { get; set; }
        public string DEST_CARGO { get; set; }

        public virtual DIRIGENTE DIRIGENTE { get; set; }
        public virtual PREFCARGO PREFCARGO { get; set; }
        public virtual SETOR SETOR { get; set; }
        public virtual Protocolo Protocolo { get; set; }
        public virtual SETORPREF SETORPREF { get; set; }
        public virtual ORGAOEXTERNO ORGAOEXTERNO { get; set; }
        public virtual ICollection<Docs_Anexados> Docs_Anexados { get; set; }
        public virtual ICollection<ProtocAlerta> ProtocAlerta { get; set; }
    }
}
