/*
 * Adds DescResp to SETORPREF. It returns the NOME from the view row that PrefCargoBo finds for
 * IDRESP, or a single space when IDRESP is null, and its setter ignores assignments.
 */
using System;
using EntityLayer;
using Business;
using System.Data.Entity;

namespace EntityLayer
{
    public partial class SETORPREF
    {
        public virtual string DescResp
        {
            get
            {
                if (this.IDRESP.HasValue)
                {
                    // The id is checked with HasValue first, so the lookup always receives the
                    // real IDRESP.
                    ViewPrefCargo _Dirigente = PrefCargoBo.getbyId(Convert.ToInt32(this.IDRESP));
                    return _Dirigente.NOME;
                }
                else
                {
                    return " ";
                }
            }
            set { ;}
        }
      
    }
}
