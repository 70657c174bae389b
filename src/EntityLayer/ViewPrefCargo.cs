/*
 * Adds FlagResp, which marks a position as the sector's responsible one by comparing IDRESP with
 * IDPREFCARGO.
 */
using EntityLayer;
using Business;

namespace EntityLayer
{
    public partial class ViewPrefCargo
    {
        public virtual string FlagResp
        {
            get
            {
                string _Ret = "";
                // With IDRESP 7 and IDPREFCARGO 7 the result is "S". A null IDRESP or any other id
                // gives an empty string.
                if (this.IDRESP != null && this.IDRESP == this.IDPREFCARGO)
                {
                    _Ret = "S";
                }
                return _Ret;
            }
            set { ;}
        }
    }
}
