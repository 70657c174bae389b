/*
 * Stores and removes a cotação header (EstCotacao) together with its supplier rows
 * (EstCotacaoForn) and product rows (EstCotacaoProd). Salvar gives the header status "PD" and a
 * CodCotacao taken from the GetId call, inserts it, then writes the children through
 * GravaFornecedores and GravaProdutos. Alterar updates the header and replaces all children by
 * deleting and re-inserting them. Children are written after the header because each one is
 * stamped with the header's IdCotacao. GravaProdutos also sets the linked ReqItens to "F" and
 * points it at the new product row, and Excluir removes a cotação only while its status is still
 * "PD".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class EstCotacaoBo
    {
        /// <summary>
        /// Returns the header with this IdCotacao, or null when there is none; the context is
        /// disposed on return, so the entity is used without it.
        /// </summary>
        public static EstCotacao getEstCotacao(int IdCotacao)
        {
            using (gestaopubEntities contexto = new gestaopubEntities())
            {
                var consulta = (from c in contexto.EstCotacao
                                where c.IdCotacao == IdCotacao
                                select c).FirstOrDefault();
                return consulta;
            }
        }

        /// <summary>
        /// Updates the header first, then deletes every supplier and product row of this IdCotacao
        /// and inserts the given lists in their place. The lists must therefore hold the full new
        /// set: an empty list leaves the cotação with no rows of that kind. Products are renumbered
        /// from 1 by GravaProdutos.
        /// </summary>
        public static void Alterar(EstCotacao objEstCotacao, List<EstCotacaoForn> listaFornecedores, List<EstCotacaoProd> listaProdutos)
        {
            ClasseBaseDao<EstCotacao> objClasseBaseDao = new ClasseBaseDao<EstCotacao>();
            objClasseBaseDao.Atualizar(objEstCotacao);

            EstCotacaoFornBo.ExcluirAllByCotacao(objEstCotacao.IdCotacao);
            EstCotacaoProdBo.ExcluirAllByCotacao(objEstCotacao.IdCotacao);

            GravaFornecedores(objEstCotacao, listaFornecedores);
            GravaProdutos(objEstCotacao, listaProdutos);

        }

        /// <summary>
        /// Cotações of one company, highest CodCotacao first; ToList runs the query before the
        /// context is disposed.
        /// </summary>
        public static List<EstCotacao> GetAllByEmpresa(int wIdEmpresa)
        {
            using (gestaopubEntities contexto = new gestaopubEntities())
            {
                var consulta = (from e in contexto.EstCotacao 
                                  where e.IdEmpresa == wIdEmpresa
                                 orderby e.CodCotacao descending 
                                   select e);
                return consulta.ToList();
            }
        }

        public static void Salvar(EstCotacao objEstCotacao, List<EstCotacaoForn> listaFornecedores, List<EstCotacaoProd> listaProdutos)
        {
            // New cotações start as "PD", the only status Excluir accepts.
            objEstCotacao.Situacao = "PD";
            
            int? wCodigo = 0;
            using (gestaopubEntities gestaopubEntities = new gestaopubEntities())
            {
                // Max takes the largest value the GetId call yields for this company and
                // "EstCotacao"; that value becomes CodCotacao, while IdCotacao is not set here.
                wCodigo = gestaopubEntities.GetId(objEstCotacao.IdEmpresa,"EstCotacao",1).Max();
            }

            objEstCotacao.CodCotacao = wCodigo;

            ClasseBaseDao<EstCotacao> objClasseBaseDao = new ClasseBaseDao<EstCotacao>();
            objClasseBaseDao.Inserir(objEstCotacao);

            GravaFornecedores(objEstCotacao, listaFornecedores);
            GravaProdutos(objEstCotacao,listaProdutos);

        }

        /// <summary>
        /// Stamps each supplier row with the header's IdCotacao and copies the header's PrazoEnt
        /// onto it, overwriting any value already in the list, then inserts the row.
        /// </summary>
        public static void GravaFornecedores(EstCotacao objEstCotacao, List<EstCotacaoForn> listaFornecedores)
        {
            foreach (var item in listaFornecedores)
            {
                item.IdCotacao = objEstCotacao.IdCotacao;
                item.PrazoEnt = objEstCotacao.PrazoEnt;
                EstCotacaoFornBo.Salvar(item);
            }
        }

        public static void GravaProdutos(EstCotacao objEstCotacao, List<EstCotacaoProd> listaProdutos)
        {
            // Ordem is the 1-based position in the list: three products get Ordem 1, 2 and 3, and
            // Alterar renumbers them the same way.
            int idx = 0;
            foreach (var item in listaProdutos)
            {
                idx++;
                item.IdCotacao = objEstCotacao.IdCotacao;
                item.Ordem = idx;
                EstCotacaoProdBo.Salvar(item);

                // Reads item.IdCotacaoProd after Salvar, so the requisition item is linked to the
                // saved product row; a product with no IdReqItens leaves requisitions untouched.
                if (item.IdReqItens.HasValue)
                {
                    /* Atualiza Requisição */
                    ReqItens _reqItens = ReqItensBo.getById(Convert.ToInt32(item.IdReqItens));
                    _reqItens.Situacao = "F";
                    _reqItens.IdCotacaoProd = item.IdCotacaoProd;
                    ReqItensBo.Alterar(_reqItens);
                }


            }
        }

        /// <summary>
        /// Deletes by IdCotacao using a copy loaded here, not the caller's object. Supplier and
        /// product rows are removed first, one at a time, and the header last.
        /// </summary>
        public static void Excluir(EstCotacao objEstCotacao)
        {
            using (gestaopubEntities contexto = new gestaopubEntities())
            {
                var objLocal = (from e in contexto.EstCotacao
                                where e.IdCotacao == objEstCotacao.IdCotacao
                                select e).FirstOrDefault();

                // A missing cotação and one whose Situacao is not "PD" both end in the exception
                // below, so nothing is deleted.
                if (objLocal != null && objLocal.Situacao == "PD") /* Só Pendente pode Excluir */
                {
                    List<EstCotacaoForn> _fornecedores = EstCotacaoFornBo.GetAllByCotacao(objLocal.IdCotacao);
                    foreach (var item in _fornecedores)
                    {
                        EstCotacaoFornBo.Excluir(item);
                    }

                    List<EstCotacaoProd> _produtos = EstCotacaoProdBo.GetAllByCotacao(objLocal.IdCotacao);
                    foreach (var item in _produtos)
                    {
                        EstCotacaoProdBo.Excluir(item);
                    }

                    ClasseBaseDao<EstCotacao> objClasseBaseDao = new ClasseBaseDao<EstCotacao>();
                    // objLocal was loaded by contexto, so that same context is passed along with
                    // it.
                    objClasseBaseDao.Excluir(objLocal,contexto);
                }
                else
                {
                    throw (new Exception("Não foi possivel excluir cotação."));
                }
            }

        }

    }
}
