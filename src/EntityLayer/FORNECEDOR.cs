/*
 * Represents a supplier keyed by IDFORN, with many descriptive string fields and the contracts,
 * FORNDOC, FornGrupo, OrdemForn and cotacao entries tied to it. DescPrefeitura reaches outside the
 * entity on each read, asking Business.PrefeituraBo for the PREFEITURA that matches IDEMPRESA and
 * returning its DESCRICAO.
 */
namespace EntityLayer
{
    using System;
    using System.Collections.Generic;
    
    public class FORNECEDOR
    {
        public FORNECEDOR()
        {
            // All five collections start empty so related rows can be added to a new supplier
            // without null checks.
            this.Contrato = new HashSet<Contrato>();
            this.FORNDOC = new HashSet<FORNDOC>();
            this.FornGrupo = new HashSet<FornGrupo>();
            this.OrdemForn = new HashSet<OrdemForn>();
            this.EstCotacaoForn = new HashSet<EstCotacaoForn>();
        }
    
        /// <summary>
        /// EstCotacaoForn.NomeForn, FornGrupo and FORNDOC all match on IDFORN. NomeForn returns
        /// this class's NOME for the matching id.
        /// </summary>
        public int IDFORN { get; set; }
        /// <summary>
        /// IDEMPRESA is nullable, so DescPrefeitura has to cope with a supplier that has no value
        /// here.
        /// </summary>
        public Nullable<int> IDEMPRESA { get; set; }
        public int CODFORN { get; set; }
        public string NOME { get; set; }
        public string FANTASIA { get; set; }
        public string ENDERECO { get; set; }
        public string BAIRRO { get; set; }
        public string CEP { get; set; }
        public string FONE1 { get; set; }
        public string FAX { get; set; }
        public string FONE2 { get; set; }
        public string INSCEST { get; set; }
        public string CGC { get; set; }
        public string VENDEDOR { get; set; }
        public string VENDFONE { get; set; }
        public string VEND_EMAIL { get; set; }
        public string OUTRASINF { get; set; }
        public string INSCMUNIC { get; set; }
        public string SITUACAO { get; set; }
        public Nullable<int> OPCAD { get; set; }
        public string SITE { get; set; }
        public string CODCONTABIL { get; set; }
        public string EMAIL { get; set; }
        public string EPP { get; set; }
        public string NUMBANCO { get; set; }
        public string AGENCIA { get; set; }
        public string CONTA { get; set; }
        public string DV { get; set; }
        public string OP { get; set; }
        public string PRACA { get; set; }
        public string CODCIDADE { get; set; }
        public Nullable<int> IDCATEG { get; set; }
        public Nullable<int> IDCCUSTO { get; set; }
        public Nullable<int> IDDESPESA { get; set; }
        public string REPLEGAL1 { get; set; }
        public string REPLEGALCPF1 { get; set; }
        public string REPLEGALRG1 { get; set; }
        public string REPLEGAL2 { get; set; }
        public string REPLEGALCPF2 { get; set; }
        public string REPLEGALRG2 { get; set; }
        public Nullable<System.DateTime> DtFundacao { get; set; }
        public Nullable<System.DateTime> DtUltAltContrato { get; set; }
        public Nullable<System.DateTime> DTCADASTRO { get; set; }
        public string RESPTEC1 { get; set; }
        public string RESPTECTIPO1 { get; set; }
        public string RESPTECREG1 { get; set; }
        public string RESPTEC2 { get; set; }
        public string RESPTECTIPO2 { get; set; }
        public string RESPTECREG2 { get; set; }
        public string SENHA { get; set; }
        public string TIPOPF { get; set; }
    
        public virtual CIDADE CIDADE { get; set; }
        public virtual ICollection<Contrato> Contrato { get; set; }
        public virtual ICollection<FORNDOC> FORNDOC { get; set; }
        public virtual ICollection<FornGrupo> FornGrupo { get; set; }
        public virtual ICollection<OrdemForn> OrdemForn { get; set; }
        public virtual ICollection<EstCotacaoForn> EstCotacaoForn { get; set; }

        public virtual String DescPrefeitura
        {
            get
            {
                string retorno = null;
                // This is a lifted comparison, so a null IDEMPRESA compares false against 0, as do
                // 0 and negatives. For example, null or 0 returns null without calling
                // PrefeituraBo, while 3 looks up 3.
                if (IDEMPRESA > 0)
                {
                    // .Value is reached only after the comparison above succeeds, so IDEMPRESA is
                    // not null at this point.
                    PREFEITURA p = Business.PrefeituraBo.getPrefeitura(IDEMPRESA.Value);
                    retorno = p.DESCRICAO;

                }

                return retorno;
            }

            // The setter ignores assignments, so DescPrefeitura always follows the current
            // IDEMPRESA.
            set { }
        
           }


    }
}
