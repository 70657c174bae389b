/*
 * Adds three derived values to ViewReqItens, and their setters ignore what they are given.
 * QtdePendente subtracts QtdeSaldo from Qtde. QtdAprovada caps QtdePendente at Qtde. CompItem
 * returns the row's own Complemento or falls back to the complement of the product found through
 * ItemsBo for IdProduto.
 */
using System;
using System.Collections.Generic;
using EntityLayer;
using Business;

namespace EntityLayer
{
    public partial class ViewReqItens
    {
        public virtual string CompItem
        {
            get
            {
                string _Comp = null;

                // Only null triggers the lookup. An empty Complemento is returned unchanged.
                if (this.Complemento == null)
                {
                    Items _Item = ItemsBo.getItems(this.IdProduto);
                    _Comp = _Item.Complemento;
                }
                else
                {
                    _Comp = this.Complemento;
                }


                return _Comp;
            }
            set { ;}
        }
        public virtual decimal QtdAprovada
        {
            get
            {
                // With Qtde 10 and QtdeSaldo 4, QtdePendente is 6, which is returned. With
                // QtdeSaldo -2, QtdePendente is 12, which is above 10, so 10 is returned. A null
                // Qtde makes the comparison false, so QtdePendente is returned.
                if(this.QtdePendente > this.Qtde)
                {
                    return this.Qtde.Value;
                }
                return this.QtdePendente;
            }
            set
            {

            }
        }
        public virtual decimal QtdePendente
        {
            get
            {  return Convert.ToDecimal(this.Qtde) - Convert.ToDecimal(this.QtdeSaldo);
            }
            set
            {

            }
        }

    }
}
