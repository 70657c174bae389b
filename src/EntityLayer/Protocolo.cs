/*
 * Adds three computed properties to Protocolo. Each one calls a business-layer lookup on every
 * read. The two name properties return a single space when the id is missing or the lookup finds
 * nothing. DataENT returns null when there is no dispatch.
 */
using System;
using EntityLayer;
using Business;

namespace EntityLayer
{
    public partial class Protocolo
    {
        public virtual string NomeInteressado
        {
            get 
            {
                // Ids of 0 or less skip the lookup entirely.
                if (this.CODINTERESSADO > 0)
                {
                    INTERESSADO gs = InteressadoBo.getbyId(this.CODINTERESSADO);
                    if (gs != null)
                    {
                        return gs.DESCRICAO;
                    }
                    else
                    {
                        // A single space, not an empty string, marks a missing name. The sector
                        // name properties in this file and in ProtocoloDesp follow the same
                        // convention.
                        return " ";
                    }
                }
                else
                {
                    return " ";
                }
            }
            set { ;}
        }
        public virtual string NomeSetorDestino
        {
            get 
            {
                // Same pattern as the dispatch destination: a null or unknown id gives a space.
                if (this.IDSETORPREF.HasValue)
                {
                    // HasValue has already been checked, so the conversion always receives a real
                    // value here.
                    SETORPREF _SetorPref = SetorPrefBo.GetSetorPref(Convert.ToInt32(this.IDSETORPREF));
                    return _SetorPref == null ? " " : _SetorPref.DESCRICAO;
                }
                else
                {
                    return " ";
                }
            }
            set { ;}
        }
        public virtual DateTime? DataENT 
        {
            get
            {
                // A protocol with no dispatch yet gives null.
                ProtocoloDesp _Desp = ProtocoloDespBo.getLastProtocoloDespByIdProtoc(this.IdProtocolo);

                // The null-conditional operator lifts the non-nullable ProtocoloDesp.Data to
                // DateTime?.
                return _Desp?.Data;
            }
            set { ;}
        }
    }
}
