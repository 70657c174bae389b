/*
 * Join entity pairing one DOCUMENTO with one DOCVARIAVEIS through the required keys IDDOCUMENTO
 * and IDVAR.
 */
namespace EntityLayer
{
    public partial class DOCVARDOC
    {
        public int IDDOCVARDOC { get; set; }
        public int IDDOCUMENTO { get; set; }
        public int IDVAR { get; set; }
    
        public virtual DOCUMENTO DOCUMENTO { get; set; }
        public virtual DOCVARIAVEIS DOCVARIAVEIS { get; set; }
    }
}
