/*
 * Child row of one PREFLICITA, linked by the required IDPREFLICITA, with a description and an
 * ARQUIVO string.
 */
namespace EntityLayer
{
    public class PREFLICITAANEXO
    {
        public int IDLICITAANEXO { get; set; }
        public string DESCRICAO { get; set; }
        public string ARQUIVO { get; set; }
        public int IDPREFLICITA { get; set; }
    
        public virtual PREFLICITA PREFLICITA { get; set; }
    }
}
