namespace EntityLayer
{
    /// <summary>
    /// Plain lookup pairing an int IdTratamento with a Descricao, with no relations.
    /// </summary>
    public class Tratamento
    {
        public int IdTratamento { get; set; }
        public string Descricao { get; set; }
    }
}
