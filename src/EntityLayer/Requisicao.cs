/*
 * Holds one Requisicao header: dates, Situacao, the IdPrefCargoSol, IdPrefCargoAut and
 * IdPrefCargoCanc ids, sector, protocol and group links, and the ReqItens and OrdemForn child
 * collections. Four computed properties turn those ids into text: DescSetor, DescSetorSol,
 * DescSolicitante and DescAutoriza. Each read opens its own gestaopubEntities context and runs one
 * query. A missing id or an unmatched row yields null, and their setters discard the value.
 */
namespace EntityLayer
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    
    public class Requisicao
    {
        public virtual string DescSetor
        {
            get
            {
                string Desc = null;
                // IDSETORPREF is nullable, and the lifted comparison is false for null, so null
                // and non-positive ids both skip the query.
                if (this.IDSETORPREF > 0)
                {
                    using (gestaopubEntities dbContext = new gestaopubEntities())
                    {
                        // Queries SETORPREF by key instead of reading the SETORPREF navigation, so
                        // it returns the description even when that navigation was never loaded.
                        Desc = dbContext.SETORPREF.Where(e => e.IDSETORPREF == this.IDSETORPREF ).Select(e => e.DESCRICAO ).FirstOrDefault();
                    }
                }
                return Desc;
            }
            set { }
        }

        public virtual string DescSetorSol
        {
            get
            {
                string Desc = null;
                // Keyed on the requesting PREFCARGO, not on the header's own IDSETORPREF.
                if (this.IdPrefCargoSol > 0)
                {
                    using (gestaopubEntities dbContext = new gestaopubEntities())
                    {
                        // Joins SETORPREF to PREFCARGO on IDSETORPREF and filters to
                        // IdPrefCargoSol. The result is the sector of the requester's PREFCARGO
                        // row, which can differ from DescSetor.
                        var Qry = from e in dbContext.SETORPREF 
                                  join pf in dbContext.PREFCARGO on e.IDSETORPREF equals pf.IDSETORPREF 
                                  where pf.IDPREFCARGO == this.IdPrefCargoSol
                                  select new { e.DESCRICAO };
                        // A PREFCARGO whose IDSETORPREF has no SETORPREF row gives no join result,
                        // so Desc stays null.
                        Desc = Qry.Select(e => e.DESCRICAO).FirstOrDefault();
                    }
                }
                return Desc;
            }
            set { }
        }

        public virtual string DescSolicitante
        {
            get
            {
                string Desc = null;
                if (this.IdPrefCargoSol > 0)
                {
                    using (gestaopubEntities dbContext = new gestaopubEntities())
                    {
                        // DescSolicitante and DescAutoriza both read PREFCARGO.NOME by key, from
                        // IdPrefCargoSol and IdPrefCargoAut respectively.
                        Desc = dbContext.PREFCARGO.Where(pf => pf.IDPREFCARGO == this.IdPrefCargoSol).Select(pf => pf.NOME).FirstOrDefault();
                    }
                }
                return Desc;
            }
            set { }
        }

        public virtual string DescAutoriza
        {
            get
            {
                string Desc = null;
                if (this.IdPrefCargoAut > 0)
                {
                    using (gestaopubEntities dbContext = new gestaopubEntities())
                    {
                        Desc = dbContext.PREFCARGO.Where(e => e.IDPREFCARGO == this.IdPrefCargoAut).Select(e => e.NOME).FirstOrDefault();
                    }
                }
                return Desc;
            }
            set { }
        }

        /// <summary>
        /// OrdemForn and ReqItens start as empty sets, so items can be added before the header is
        /// saved.
        /// </summary>
        public Requisicao()
        {
            this.OrdemForn = new HashSet<OrdemForn>();
            this.ReqItens = new HashSet<ReqItens>();
        }
        
        public int IdReq { get; set; }
        public Nullable<System.DateTime> DtEmissao { get; set; }
        public string OpCad { get; set; }
        public string Situacao { get; set; }
        public Nullable<int> IdProtocolo { get; set; }
        public Nullable<int> codprefeitura { get; set; }
        public Nullable<int> IdPrefCargoSol { get; set; }
        public Nullable<int> IdPrefCargoAut { get; set; }
        /// <summary>
        /// IdPrefCargoCanc is stored with DtCancela and Motivo but has no name lookup like the
        /// other two PREFCARGO ids.
        /// </summary>
        public Nullable<int> IdPrefCargoCanc { get; set; }
        public Nullable<System.DateTime> DtCancela { get; set; }
        public string Motivo { get; set; }
        public Nullable<System.DateTime> DtAutoriza { get; set; }
        public Nullable<int> CODINTERESSADO { get; set; }
        /// <summary>
        /// CODSETOR links to SETOR and IDSETORPREF to SETORPREF. These are two separate nullable
        /// keys, and only IDSETORPREF feeds DescSetor.
        /// </summary>
        public Nullable<int> CODSETOR { get; set; }
        public Nullable<int> IDSETORPREF { get; set; }
        public Nullable<int> IDGRUPO { get; set; }
        public string TipoProdServ { get; set; }
        public string NUMPROCESSO { get; set; }
    
        public virtual INTERESSADO INTERESSADO { get; set; }
        public virtual ICollection<OrdemForn> OrdemForn { get; set; }
        public virtual ICollection<ReqItens> ReqItens { get; set; }
        public virtual SETOR SETOR { get; set; }
        public virtual Protocolo Protocolo { get; set; }
        public virtual SETORPREF SETORPREF { get; set; }
    }
}
