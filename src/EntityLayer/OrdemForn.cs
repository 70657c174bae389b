/*
 * Entity for an OrdemForn header with its OrdemForn2 item rows and links to FORNECEDOR and
 * Requisicao. NomeForn is computed on each read by asking Business.FornecedorBo for the FORNECEDOR
 * matching IDFORN, so reading it costs a lookup and does not use the FORNECEDOR navigation.
 */
namespace EntityLayer
{
    using System;
    using System.Collections.Generic;
    
    public class OrdemForn
    {
        public OrdemForn()
        {
            // Starts empty so item rows can be added to a new header before it is saved.
            this.OrdemForn2 = new HashSet<OrdemForn2>();
        }
    
        public int IdOrdemForn { get; set; }
        public Nullable<int> CodOrdemForn { get; set; }
        public Nullable<System.DateTime> DtEmissao { get; set; }
        public string Situacao { get; set; }
        public Nullable<int> IdContrato { get; set; }
        public Nullable<int> IdCotacao { get; set; }
        public Nullable<int> IdSolicita { get; set; }
        public Nullable<int> CodPrefeitura { get; set; }
        public string OpCad { get; set; }
        public Nullable<System.DateTime> DtCadastro { get; set; }
        public Nullable<System.DateTime> DtEntrada { get; set; }
        public int IDFORN { get; set; }
        public string NFNum { get; set; }
        public Nullable<System.DateTime> DtNF { get; set; }
        public string SerieNF { get; set; }
        public string OBS { get; set; }
        public Nullable<int> IdPrefCargoAut { get; set; }
        public Nullable<System.DateTime> DtAutoriza { get; set; }
        public Nullable<int> IdReq { get; set; }
        public string NumEmpenho { get; set; }
        public Nullable<System.DateTime> DtEmpenho { get; set; }
        public string NUMPROCESSO { get; set; }
    
        public virtual FORNECEDOR FORNECEDOR { get; set; }
        public virtual Requisicao Requisicao { get; set; }
        public virtual ICollection<OrdemForn2> OrdemForn2 { get; set; }
    
        public virtual string NomeForn
        {
            get
            {
                string Nome = null;
                // IDFORN is a non-nullable int, so the unset value 0, or any negative value, skips
                // the lookup and the getter returns null.
                if (IDFORN > 0)
                {
                    FORNECEDOR obj = Business.FornecedorBo.getFornecedor(IDFORN);
                    Nome = obj.NOME;
                }               
                return Nome;
            }
            // The setter discards assigned values, and the name is always recomputed from IDFORN.
            set { }
        }
    }
}
