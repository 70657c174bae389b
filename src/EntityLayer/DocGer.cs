/*
 * Entity for a document record with text, TpDoc, registration data and nullable links to a
 * protocol, a dispatch, a SETORPREF and a PREFCARGO. CodProtocolo and NomeCargo look up display
 * values through ProtocoloBo and PrefCargoBo on every read, and their setters discard any value.
 */
namespace EntityLayer
{
    using Business;
    using System;
    
    public partial class DocGer
    {
        public int IdDoc { get; set; }
        public string OpCad { get; set; }
        public System.DateTime DtCadastro { get; set; }
        public string Texto { get; set; }
        public string TpDoc { get; set; }
        public Nullable<int> IdProtocolo { get; set; }
        public Nullable<int> CodPrefeitura { get; set; }
        public Nullable<int> CodSetor { get; set; }
        public string Objeto { get; set; }
        public Nullable<int> IDSETORPREF { get; set; }
        public Nullable<int> IDPREFCARGO { get; set; }
        public Nullable<int> IdDespacho { get; set; }
    
        public virtual PREFCARGO PREFCARGO { get; set; }
        public virtual SETORPREF SETORPREF { get; set; }


        public virtual string CodProtocolo
        {
            get
            {
                // A null IdProtocolo compares as false; both that case and a protocol that is not
                // found give a single space, not null or an empty string.
                if(IdProtocolo>0)
                 {
                     var p = ProtocoloBo.getProtocolo(Convert.ToInt32(IdProtocolo));
                     if (p!=null)
                     {return p.CodProtocolo;}
                     else
                     {return " ";} 
             
                 }
                 else
                 {return " ";}


            }
            set
            { }
        }

        public virtual string NomeCargo
        {
            get
            {
                string NomeCargo = null;

                // Unlike CodProtocolo, a missing or non-positive id gives null here.
                if (IDPREFCARGO > 0)
                {
                    var pcargo = PrefCargoBo.getbyId(Convert.ToInt32(IDPREFCARGO));
                    NomeCargo = pcargo.NOME;
                }

                return NomeCargo;
            }
            set
            { }
        }


    }
}
