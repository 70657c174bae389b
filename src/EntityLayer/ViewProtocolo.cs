/*
 * Adds DataENT to ViewProtocolo. It finds the last dispatch of the protocol through
 * ProtocoloDespBo and returns that dispatch's Data formatted as day, month and year. When the
 * dispatch is missing, the result is an empty string.
 */
using System;
using EntityLayer;
using Business;


namespace EntityLayer
{
    public partial class ViewProtocolo
    {
        public virtual string DataENT
        {
            get
            {
                ProtocoloDesp _Desp = ProtocoloDespBo.getLastProtocoloDespByIdProtoc(this.IdProtocolo);

                string data;
                try
                {
                    // The "/" in the pattern is replaced by the current culture's date separator.
                    // If no dispatch was found, _Desp is null, and the exception caught below
                    // makes the result empty.
                    data = string.Format("{0:dd/MM/yyyy}", _Desp.Data);
                }
                catch (Exception)
                { data = ""; }

                return data;
            }
            set { ;}
        }
    }
}
