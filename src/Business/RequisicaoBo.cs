/*
 * Static methods for Requisicao rows. Queries open their own gestaopubEntities context and filter
 * codprefeitura by the value passed in as wIdEmpresa. Insert, update and delete go through a
 * ClasseBaseDao<Requisicao> made per call. GetAllPendente is the one query that also looks at
 * ReqItens, to keep only requisitions with open items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityLayer;
using System.Data.Entity;

namespace Business
{
    public class RequisicaoBo
    {
        public static Requisicao getRequisicao(int IdReq)
        {
            using (gestaopubEntities db = new gestaopubEntities())
            {
                Requisicao obj = db.Requisicao.Where(e => e.IdReq == IdReq).FirstOrDefault();
                return obj;
            }
        }

        public static void Alterar(Requisicao objRequisicao)
        {
            ClasseBaseDao<Requisicao> objRequisicaoDao = new ClasseBaseDao<Requisicao>();
            objRequisicaoDao.Atualizar(objRequisicao);
        }

        public static List<Requisicao> GetAll()
        {
            ClasseBaseDao<Requisicao> objRequisicaoDao = new ClasseBaseDao<Requisicao>();
            List<Requisicao> objRequisicao = objRequisicaoDao.GetAll();

            return objRequisicao;
        }

        public static List<Requisicao> GetAllByEmpresa(int wIdEmpresa)
        {
            using (gestaopubEntities db = new gestaopubEntities())
            {
                // Results come in ascending IdReq order, unlike GetAllPendente, which sorts
                // descending.
                var query = from e in db.Requisicao
                            where e.codprefeitura == wIdEmpresa
                            orderby e.IdReq                            
                            select e;

                return query.ToList();
            }
        }

        public static List<Requisicao> GetAllPendente(int wIdEmpresa)
        {
            using (gestaopubEntities db = new gestaopubEntities())
            {
                // The group join gives each requisition its ReqItens by IdReq. A requisition is
                // kept only if its Situacao is "PD" and at least one item has a Situacao other
                // than "F". For example, items with "A" and "F" keep it, while items that are all
                // "F", or no items at all, drop it.
                var query = from e in db.Requisicao
                            join o in db.ReqItens on e.IdReq equals o.IdReq into ItensReq
                            
                            where e.codprefeitura == wIdEmpresa
                            && e.Situacao == "PD" && ItensReq.Where(f=> f.Situacao != "F").Count() > 0
                            orderby e.IdReq descending
                            select e;

                return query.ToList();
            }
        }


        public static void Salvar(Requisicao objRequisicao)
        {
            ClasseBaseDao<Requisicao> objRequisicaoDao = new ClasseBaseDao<Requisicao>();
            objRequisicaoDao.Inserir(objRequisicao);
        }

        public static void Excluir(Requisicao objRequisicao)
        {
            ClasseBaseDao<Requisicao> objRequisicaoDao = new ClasseBaseDao<Requisicao>();
            objRequisicaoDao.Excluir(objRequisicao);
        }

    }
}
