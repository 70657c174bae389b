/*
 * Link row pairing exactly one PREFPROGRAMA with one PREFCARGO, both through required int ids.
 */
namespace EntityLayer
{
    public class PREFPROGRAMAINT
    {
        public int IDPREFPROGRAMAINT { get; set; }
        public int IDPREFPROGRAMA { get; set; }
        public int IDPREFCARGO { get; set; }
    
        public virtual PREFCARGO PREFCARGO { get; set; }
        public virtual PREFPROGRAMA PREFPROGRAMA { get; set; }
    }
}
