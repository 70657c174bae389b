/*
 * Entity holding contact and address text for an ORGAOEXTERNO record, with a ProtocoloDesp
 * collection of the rows that point to it.
 */
namespace EntityLayer
{
    using System.Collections.Generic;
    
    public class ORGAOEXTERNO
    {
        public ORGAOEXTERNO()
        {
            // Starts as an empty set so a newly built instance can take ProtocoloDesp rows without
            // a null check.
            this.ProtocoloDesp = new HashSet<ProtocoloDesp>();
        }
    
        public int IDORGAOEXTERNO { get; set; }
        public string DESCRICAO { get; set; }
        public string ENDERECO { get; set; }
        public string BAIRRO { get; set; }
        public string CIDADE { get; set; }
        public string CEP { get; set; }
        public string FONE { get; set; }
        public string FONE2 { get; set; }
        public string SITUACAO { get; set; }
        public string SIGLA { get; set; }
    
        public virtual ICollection<ProtocoloDesp> ProtocoloDesp { get; set; }
    }
}
