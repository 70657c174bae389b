/*
 * Adds three description properties to PREFCARGO. Each getter calls a business-layer lookup every
 * time it is read, with no caching. Each returns null when its id is not positive. Each setter
 * discards the value it is given, so the properties stay computed.
 */
using System;
using EntityLayer;
using Business;

namespace EntityLayer
{
    public partial class PREFCARGO
    {
        public virtual string DescSetor
        {
            get
            {
                string _Ret = null;
                // A lifted comparison with a null IDSETORPREF is false, so null, 0 and negative
                // ids all return null without a lookup.
                if (this.IDSETORPREF > 0)
                {
                    SETORPREF _Setor = SetorPrefBo.GetSetorPref(Convert.ToInt32(this.IDSETORPREF));

                    _Ret = _Setor.DESCRICAO;
                }
                return _Ret;
            }
            // The empty setter accepts an assignment and ignores it. The next read recomputes the
            // value from IDSETORPREF.
            set { ;}
        }
        public virtual string DescCargo
        {
            get
            {
                string _Ret = null;
                // CODCARGO is a non-nullable int. An unset value of 0 skips the lookup and returns
                // null.
                if (this.CODCARGO > 0)
                {
                    CARGO _Cargo = CargoBo.getbyId(this.CODCARGO);

                    _Ret = _Cargo.DESCRICAO;
                }
                return _Ret;
            }
            set { ;}
        }
        public virtual string DescSetorAnt
        {
            get
            {
                string _Ret = null;
                // This reads the CODSETOR column through SetorBo, unlike DescSetor, which reads
                // IDSETORPREF through SetorPrefBo.
                if (this.CODSETOR > 0)
                {
                    SETOR _Setor = SetorBo.GetSetor(this.CODSETOR);

                    _Ret = _Setor.DESCRICAO;
                }
                return _Ret;
            }
            set { ;}
        }
    }
}
