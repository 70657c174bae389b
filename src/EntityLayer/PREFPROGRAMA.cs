/*
 * Adds display properties to PREFPROGRAMA. Two of them resolve foreign keys through business-layer
 * lookups. One maps the MODALIDADE code to a fixed label. One queries the database directly for
 * the newest PREFPROGRAMA2 text. Every getter recomputes its value on each read, and every setter
 * ignores the value it is given.
 */
using System;
using System.Linq;
using EntityLayer;
using Business;

namespace EntityLayer
{
    public partial class PREFPROGRAMA
    {
        public virtual string NomeOrgao
        {
            get
            {
                // A missing agency would make the next line throw.
                ORGAOFEDERAL _OrgaoFederal=OrgaoFederalBo.getbyId(this.IDORGAOFED);


                return _OrgaoFederal.DESCRICAO;
            }
            set { ;}
        }
        public virtual string DescSit
        {
            get
            {
                // The key is the string IDPROGRAMASIT, so the lookup runs even when that string is
                // null or empty.
                PREFPROGRAMASIT _pos = ProgramaSitBo.getbyId(this.IDPROGRAMASIT);

                return _pos.DESCRICAO;
            }
            set { ;}
        }

        public virtual string DescModal
        {
            get
            {
                // A null MODALIDADE matches no case in a string switch, so it also returns this
                // empty string.
                string ret="";

                switch (this.MODALIDADE)
                {
                    case "CV": ret = "Convênio"; break;
                    case "CT": ret = "Contrato de Repasse"; break;
                }
                return ret;
            }
            set { ;}
        }

        public virtual string DescUltima
        {
            get
            {
                string _find = null;

                // Opens and disposes a separate context on every read. The query therefore does
                // not depend on the context that loaded this instance.
                using (gestaopubEntities BD = new gestaopubEntities())
                {
                    // Sorts by DTCADASTRO in descending order and takes only the TEXTO column of
                    // the first row. For example, if the rows were registered on day 1 and on day
                    // 3, the result is the text from day 3.
                    var dr = BD.PREFPROGRAMA2.Where(e => e.IDPREFPROGRAMA == this.IDPREFPROGRAMA).OrderByDescending(e=> e.DTCADASTRO).Select(e => e.TEXTO).FirstOrDefault();

                    // With no matching row FirstOrDefault yields null, so the property is null
                    // rather than empty.
                    _find = dr;
                }

                return _find;
            }
            set { ;}
        }
    }
}
