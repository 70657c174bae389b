/*
 * Reads and writes a cotação's supplier rows (EstCotacaoForn), and also serves as a small row type
 * for printing. getFornsToCotacaoPrint turns each supplier row of a cotação into an
 * EstCotacaoFornBo holding the supplier id and that supplier's FANTASIA from FornecedorBo. The
 * static query methods each open and dispose their own context and materialise results before
 * returning, while the write methods hand single rows to ClasseBaseDao. EstCotacaoBo uses
 * ExcluirAllByCotacao and Salvar to replace the supplier rows of a cotação, and GetAllByCotacao
 * and Excluir to delete them.
 */
using System.Collections.Generic;
using System.Linq;
using EntityLayer;

namespace Business
{
    public class EstCotacaoFornBo
    {

        /// <summary>
        /// Backing fields of FORNECEDORFANTASIA and IDFORNECEDOR, filled by getFornsToCotacaoPrint
        /// for each printed supplier.
        /// </summary>
        private string _desc;
        private int _idForn;

        public virtual int IDFORNECEDOR
        {
            get { return _idForn; }
            set { _idForn = value; }
        }

        public virtual string FORNECEDORFANTASIA
        {
            get { return _desc; } 
            set {_desc = value;} 
        }

        /// <summary>
        /// codCot is matched against IdCotacao, not CodCotacao. One supplier lookup runs per row,
        /// and the result keeps the order GetAllByCotacao returns; a cotação with no supplier rows
        /// gives an empty list.
        /// </summary>
        public static List<EstCotacaoFornBo> getFornsToCotacaoPrint(int codCot)
        {
            List<EstCotacaoFornBo> _estCotacaoFornBo = new List<EstCotacaoFornBo>();
            
            List<EstCotacaoForn> _cotacaoForns  = GetAllByCotacao(codCot);
            foreach(var _cotacaoForn in _cotacaoForns)
            {
                EstCotacaoFornBo _objEstCotacaoFornBo = new EstCotacaoFornBo();
                FORNECEDOR _objFornecedor = FornecedorBo.getFornecedor(_cotacaoForn.IDFORN);

                _objEstCotacaoFornBo.IDFORNECEDOR = _cotacaoForn.IDFORN;
                _objEstCotacaoFornBo.FORNECEDORFANTASIA = _objFornecedor.FANTASIA;
                _estCotacaoFornBo.Add(_objEstCotacaoFornBo);
            }

            return _estCotacaoFornBo;
        
        }

        public static EstCotacaoForn getEstCotacaoForn(int IdEstCotacaoForn)
        {
            using (gestaopubEntities contexto = new gestaopubEntities())
            {
                var consulta = (from c in contexto.EstCotacaoForn
                                where c.IdCotacaoForn == IdEstCotacaoForn
                                select c).FirstOrDefault();
                return consulta;
            }
        }

        /// <summary>
        /// First row for this cotação and supplier, or null. If the pair occurs more than once,
        /// which row comes back is not fixed because the query has no ordering.
        /// </summary>
        public static EstCotacaoForn getEstCotacaoFornByForn(int IdEstCotacao, int IdForn)
        {
            using (gestaopubEntities contexto = new gestaopubEntities())
            {
                var consulta = (from c in contexto.EstCotacaoForn
                                where c.IdCotacao == IdEstCotacao && c.IDFORN == IdForn
                                select c).FirstOrDefault();
                return consulta;
            }
        }

        public static void Alterar(EstCotacaoForn objEstCotacaoForn)
        {
            ClasseBaseDao<EstCotacaoForn> objClasseBaseDao = new ClasseBaseDao<EstCotacaoForn>();
            objClasseBaseDao.Atualizar(objEstCotacaoForn);
        }

        public static List<EstCotacaoForn> GetAll()
        {
            ClasseBaseDao<EstCotacaoForn> objClasseBaseDao = new ClasseBaseDao<EstCotacaoForn>();
            return objClasseBaseDao.GetAll();
        }

        /// <summary>
        /// ToList runs the query before the context is disposed, so callers get rows they can still
        /// use after this returns.
        /// </summary>
        public static List<EstCotacaoForn> GetAllByCotacao(int IdCotacao)
        {
            using (gestaopubEntities contexto = new gestaopubEntities())
            {
                var consulta = (from c in contexto.EstCotacaoForn
                                where c.IdCotacao == IdCotacao
                                select c);
                return consulta.ToList();
            }
        }

        /// <summary>
        /// All supplier rows for one supplier, across every cotação.
        /// </summary>
        public static List<EstCotacaoForn> GetAllByForn(int IdForn)
        {
            using (gestaopubEntities contexto = new gestaopubEntities())
            {
                var consulta = (from c in contexto.EstCotacaoForn
                                where c.IDFORN == IdForn
                                select c);
                return consulta.ToList();
            }
        }
        
        public static void Salvar(EstCotacaoForn objEstCotacaoForn)
        {
            ClasseBaseDao<EstCotacaoForn> objClasseBaseDao = new ClasseBaseDao<EstCotacaoForn>();
            objClasseBaseDao.Inserir(objEstCotacaoForn);
        }

        public static void Excluir(EstCotacaoForn objEstCotacaoForn)
        {
            ClasseBaseDao<EstCotacaoForn> objClasseBaseDao = new ClasseBaseDao<EstCotacaoForn>();
            objClasseBaseDao.Excluir(objEstCotacaoForn);
        }

        /// <summary>
        /// Rows are loaded into a list first and each is deleted through the context that loaded
        /// it; with no rows nothing is deleted. EstCotacaoBo.Alterar calls this before re-inserting
        /// the supplier list.
        /// </summary>
        public static void ExcluirAllByCotacao(int codCotacao)
        {
            using (gestaopubEntities contexto = new gestaopubEntities())
            {
                var consulta = (from c in contexto.EstCotacaoForn
                                where c.IdCotacao == codCotacao
                                select c).ToList();
                
                if (consulta.Count > 0)
                {
                    foreach (var item in consulta)
                    {
                        ClasseBaseDao<EstCotacaoForn> objClasseBaseDao = new ClasseBaseDao<EstCotacaoForn>();
                        objClasseBaseDao.Excluir(item,contexto);
                    }
                }
            }
        }


    }
}
