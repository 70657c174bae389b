/*
 * Manages DOCUMENTO templates and their links to DOCVARIAVEIS. Insert and update go through
 * ClasseBaseDao<DOCUMENTO>, then rebuild the DOCVARDOC rows by scanning TEXTO for each variable
 * name returned by DocVariaveisBo.GetAllByAlpha. Listing by type filters each document against its
 * organ and sector counts from DocOrgaoBo and DocOrgaoSetorBo, making count calls per document.
 */
using EntityLayer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Business
{
    public class DocumentoBo
    {
        public static DOCUMENTO getDocumento(int IdDocumento)
        {
            using (var ctx = new gestaopubEntities())
            {
                var registro = (from e in ctx.DOCUMENTO
                                where e.IDDOCUMENTO == IdDocumento
                                select e).FirstOrDefault();
                return registro;


            }

        }

        /// <summary>
        /// The order is: update the row, delete every existing DOCVARDOC for it, then insert one
        /// link per variable found in TEXTO. Deleting first keeps links from piling up across
        /// edits. When TEXTO is null, the document is left with no links.
        /// </summary>
        public static void Alterar(DOCUMENTO objDocumento)
        {
            ClasseBaseDao<DOCUMENTO> cl = new ClasseBaseDao<DOCUMENTO>();
            cl.Atualizar(objDocumento);

            //excluir todos os links com variaveis
            using (var ctx = new gestaopubEntities())
            {
                // The row is read back by id and its IDDOCUMENTO is passed to the deletion, so the
                // document must already exist.
                var doc = (from e in ctx.DOCUMENTO
                           where e.IDDOCUMENTO == objDocumento.IDDOCUMENTO
                           select e).FirstOrDefault();

                //apaga todas as variáveis de relação com o documento
                DocVarDocBo.ExcluirAllByDoc(doc.IDDOCUMENTO);
       
                    //salvar a relação entre as variáveis associadas ao novo documento
                  if (objDocumento.TEXTO != null)
                  {
                      List<DOCVARIAVEIS> docvar = DocVariaveisBo.GetAllByAlpha();

                      // Because matching is by substring, overlapping names both link. With
                      // variables NOME and NOMEPAI, a text holding only NOMEPAI gets two links.
                      foreach (var variavel in docvar)
                      {
                          // A name found anywhere in the text, position 0 included, is linked.
                          // Matching is case-sensitive and culture-aware.
                          if (objDocumento.TEXTO.IndexOf(variavel.NOME) >= 0)
                          {
                              DOCVARDOC varimp = new DOCVARDOC();
                              varimp.IDDOCUMENTO = objDocumento.IDDOCUMENTO;
                              varimp.IDVAR = variavel.IDVAR;
                              DocVarDocBo.Salvar(varimp);
                          }
                      }
                  }
            }


        }

        public static List<DOCUMENTO> GetAll()
        {
            ClasseBaseDao<DOCUMENTO> cl = new ClasseBaseDao<DOCUMENTO>();
            return cl.GetAll();
        }


        /// <summary>
        /// A document is kept when DocOrgaoBo counts no rows for it. Otherwise it is kept only when
        /// the count for codprefeitura is positive and then either DocOrgaoSetorBo counts no rows
        /// for it or the count for codsetor is positive. Example: a document counted only for
        /// prefeitura 5 and setor 12 is returned for (5, 12), dropped for (5, 7) and dropped for
        /// (6, 12). A null codprefeitura or codsetor becomes 0 through Convert.ToInt32.
        /// </summary>
        public static List<DOCUMENTO> GetAllByTipo(string wTipo, int? codprefeitura, int? codsetor)
        {            
            using (var ctx = new gestaopubEntities())
            {
                List<DOCUMENTO> doc = new List<DOCUMENTO>();
                // Results keep the IDDOCTIPO-then-DESCRICAO order, since the filter below only
                // drops entries.
                var ges = from e in ctx.DOCUMENTO
                          where e.TIPO == wTipo
                          orderby e.IDDOCTIPO, e.DESCRICAO
                          select e;

                foreach (DOCUMENTO ge in ges)
                {
                    if (DocOrgaoBo.GetCountByDoc(ge.IDDOCUMENTO) > 0)
                    {
                        if (DocOrgaoBo.GetCountByOrgao(ge.IDDOCUMENTO, Convert.ToInt32(codprefeitura)) > 0)
                        {
                            if (DocOrgaoSetorBo.GetCountByDoc(ge.IDDOCUMENTO) > 0)
                            {
                                if (DocOrgaoSetorBo.GetCountBySetor(ge.IDDOCUMENTO, Convert.ToInt32(codsetor)) > 0)
                                    doc.Add(ge);
                            }
                            else doc.Add(ge);
                        }
                    }
                    else doc.Add(ge);
                }
                return doc;
            }

        }



        /// <summary>
        /// Links are built after Inserir so IDDOCUMENTO holds the value from the insert; the same
        /// matching rule as in Alterar applies.
        /// </summary>
        public static void Salvar(DOCUMENTO objDocumento)
        {
            ClasseBaseDao<DOCUMENTO> cl = new ClasseBaseDao<DOCUMENTO>();
            cl.Inserir(objDocumento);


            //salvar a relação entre as variáveis associadas ao novo documento
            if (objDocumento.TEXTO != null)
            {
                List<DOCVARIAVEIS> docvar = DocVariaveisBo.GetAllByAlpha();

                foreach (var variavel in docvar)
                {
                    if (objDocumento.TEXTO.IndexOf(variavel.NOME) >= 0)
                    {
                        DOCVARDOC varimp = new DOCVARDOC();
                        varimp.IDDOCUMENTO = objDocumento.IDDOCUMENTO;
                        varimp.IDVAR = variavel.IDVAR;
                        DocVarDocBo.Salvar(varimp);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes only the DOCUMENTO row through the DAO; DOCVARDOC links are not touched here.
        /// </summary>
        public static void Excluir(DOCUMENTO objDocumento)
        {
            ClasseBaseDao<DOCUMENTO> cl = new ClasseBaseDao<DOCUMENTO>();
            cl.Excluir(objDocumento);
        }


    }
}
