/*
 * Adds properties to ProtocoloDesp that turn its ids into display text through business-layer
 * lookups made on every read. The three sector and dirigente properties return a single space when
 * the lookup yields nothing. CodigoDoProtocolo has a settable backing field, but its getter always
 * replaces that field with the value it looks up.
 */
using System;
using EntityLayer;
using Business;

namespace EntityLayer
{
    public partial class ProtocoloDesp
    {

        /// <summary>
        /// Written by both accessors. Because the getter overwrites it with a fresh lookup, a value
        /// set from outside is never returned.
        /// </summary>
        private string _CodigoProtocolo;
        public string CodigoDoProtocolo
        {
            get 
            {
                // Looks the protocol up again on every read, using IdProtocolo.
                Protocolo _Protocolo = ProtocoloBo.getProtocolo(this.IdProtocolo);
                // CodProtocolo is already a string, so ToString returns the same text.
                _CodigoProtocolo = _Protocolo.CodProtocolo.ToString();
                return _CodigoProtocolo;
            }
            set          
            {
                _CodigoProtocolo = value;
            }
        
        }
        public virtual string DescSetor
        {
            get
            {
                // Convert.ToInt32 turns a null IDSETORPREF into 0, so the lookup still runs. Only
                // a null result becomes the space.
                SETORPREF s = SetorPrefBo.GetSetorPref(Convert.ToInt32(this.IDSETORPREF));
                if (s != null)
                {
                    return s.DESCRICAO;
                }
                else
                {
                    return " ";
                }
            }
            set { ;}
        }
        public virtual string DescDirigente
        {
            get
            {
                // A null IDPREFCARGO becomes 0; a missing position gives a single space.
                ViewPrefCargo _Dirigente = PrefCargoBo.getbyId(Convert.ToInt32(this.IDPREFCARGO));
                return _Dirigente == null ? " " : _Dirigente.NOME;
            }
            set { ;}           
        }
        public virtual string DescSetorDest
        {
            get
            {
                // A null destination id or one with no sector row gives a single space.
                if (this.IDSETORPREFDEST.HasValue)
                {
                    // The id has been checked with HasValue above, so the conversion receives the
                    // real destination id.
                    SETORPREF _SetorPref = SetorPrefBo.GetSetorPref(Convert.ToInt32(this.IDSETORPREFDEST));
                    return _SetorPref == null ? " " : _SetorPref.DESCRICAO;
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
