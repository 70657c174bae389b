/*
 * Describes a catalog item keyed by CodItem, linked to a section, subgroup and unit, and to the
 * contract items and OrdemForn2 rows that use it. DescGrupo and DescSubGrupo read their
 * descriptions from EstGrupo and EstSubGrupo through a new context on each read, not through
 * navigation properties.
 */
namespace EntityLayer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    
    public class Items
    {
        public Items()
        {
            this.ContratoItems = new HashSet<ContratoItems>();
            this.OrdemForn2 = new HashSet<OrdemForn2>();
        }
    
        public int CodItem { get; set; }
        public string TpProdServ { get; set; }
        public string Descricao { get; set; }
        public string Unidade { get; set; }
        public string Complemento { get; set; }
        public string Situacao { get; set; }
        public Nullable<decimal> PrecoRef { get; set; }
        public Nullable<int> IdGrupo { get; set; }
        public Nullable<int> CodGrupo { get; set; }
        public Nullable<int> CodSecao { get; set; }
        public string CodUnd { get; set; }
        public Nullable<System.DateTime> DtCadastro { get; set; }
        public string OpCad { get; set; }
        public Nullable<int> IdEmpresa { get; set; }
    
        public virtual EstSecao EstSecao { get; set; }
        public virtual EstSubGrupo EstSubGrupo { get; set; }
        public virtual EstUnidade EstUnidade { get; set; }
        public virtual ICollection<ContratoItems> ContratoItems { get; set; }
        public virtual ICollection<OrdemForn2> OrdemForn2 { get; set; }


        public virtual String DescGrupo
        {
            get
            {
                string retorno = null;
                
                // IdGrupo is nullable, and the lifted comparison makes null, 0 and negatives skip
                // the query and return null.
                if(IdGrupo > 0)
                {
                    using (var context = new gestaopubEntities())
                    {
                        retorno = context.EstGrupo.Where(e => e.IdGrupo == IdGrupo).Select(e => e.Descricao).FirstOrDefault();
                    }
                }

                return retorno;
            }

            // Assignments are ignored, and the value is recomputed from IdGrupo on every get.
            set { }
        }

        public virtual String DescSubGrupo
        {
            get
            {
                string retorno = null;

                // Only CodGrupo is matched. If two EstSubGrupo rows share a CodGrupo under
                // different IdGrupo values, FirstOrDefault returns whichever row the query yields
                // first.
                if(CodGrupo > 0)
                {
                    using (var context = new gestaopubEntities())
                    {
                        retorno = context.EstSubGrupo.Where(e => e.CodGrupo == CodGrupo).Select(e => e.Descricao).FirstOrDefault();
                    }
                }

                return retorno;
            }

            set { }
        }
    }
}
