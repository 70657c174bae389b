/*
 * Entity for a PREFPROGRAMA2 entry tied to a PREFPROGRAMA and a PREFPROGRAMASIT, with three
 * computed properties whose setters ignore assignment. DescSit goes through
 * Business.ProgramaSitBo. NumConvenio and NumCtRepasse each open a fresh context and query
 * PREFPROGRAMA by IDPREFPROGRAMA on every read.
 */
namespace EntityLayer
{
    using System;
    using System.Linq;
    
    public class PREFPROGRAMA2
    {
        public virtual string DescSit
        {
            get
            {
                // IDPROGRAMASIT is a string key and is passed unchanged to getbyId; the result is
                // the DESCRICAO of the returned object.
                PREFPROGRAMASIT obj = Business.ProgramaSitBo.getbyId(this.IDPROGRAMASIT);
                return obj.DESCRICAO;
            }
            set { }
        }

        public virtual string NumConvenio
        {
            get
            {
                string Numero = null;
                using (var Context = new gestaopubEntities())
                {
                    // There is no guard on IDPREFPROGRAMA, so an id with no PREFPROGRAMA row makes
                    // FirstOrDefault return null.
                    var num = Context.PREFPROGRAMA
                                .Where(e => (e.IDPREFPROGRAMA == this.IDPREFPROGRAMA))
                                .Select(e => e.NUMCONVENIO)
                                .FirstOrDefault();
                    Numero = num;
                }
                return Numero;
            }
            // Assigned values are dropped.
            set { }
        }

        public virtual string NumCtRepasse
        {
            get
            {
                string Numero = null;
                using (var Context = new gestaopubEntities())
                {
                    // Same lookup as NumConvenio, but it selects NUMCTREPASSE, so reading both
                    // properties costs two separate queries.
                    var num = Context.PREFPROGRAMA
                                .Where(e => (e.IDPREFPROGRAMA == this.IDPREFPROGRAMA))
                                .Select(e => e.NUMCTREPASSE)
                                .FirstOrDefault();
                    Numero = num;
                }
                return Numero;
            }
            set { }
        }
        public int IDPREFPROGRAMA2 { get; set; }
        public string TEXTO { get; set; }
        public Nullable<System.DateTime> DTCADASTRO { get; set; }
        public Nullable<int> IDPREFCARGO { get; set; }
        public int IDPREFPROGRAMA { get; set; }
        public string IDPROGRAMASIT { get; set; }
        public Nullable<System.DateTime> DTSITUACAO { get; set; }
    
        public virtual PREFPROGRAMASIT PREFPROGRAMASIT { get; set; }
        public virtual PREFPROGRAMA PREFPROGRAMA { get; set; }
    }
}
