/*
 * Reads and writes ProtocoloDesp rows and renders one as an HTML letter. Queries use short-lived
 * contexts and combine the ProtocoloDesp table with the ViewProtocolo and ViewProtocoloDesp views;
 * single-row writes go through ClasseBaseDao. PreparaHtml pulls the protocol, its prefeitura and
 * the signing cargo through other Bo classes, then places encoded text fields into fixed markup.
 */
using EntityLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Business
{
    public class ProtocoloDespBo
    {
        public static ProtocoloDesp getProtocoloDesp(int IdProtocoloDesp)
        {
            using (var ctx = new gestaopubEntities())
            {
                var registro = (from e in ctx.ProtocoloDesp
                                where e.IdDespacho == IdProtocoloDesp
                                select e).FirstOrDefault();
                return registro;
                               

            }

        }

        public static void Alterar(ProtocoloDesp objProtocoloDesp)
        {
            ClasseBaseDao<ProtocoloDesp> cl = new ClasseBaseDao<ProtocoloDesp>();
            cl.Atualizar(objProtocoloDesp);
        }

        public static List<ViewProtocoloDesp> GetAll()
        {
            ClasseBaseDao<ViewProtocoloDesp> cl = new ClasseBaseDao<ViewProtocoloDesp>();
            return cl.GetAll();
        }

        /// <summary>
        /// Collects the despachos of the protocol itself, of its parent and of its direct children,
        /// ordered by IdDespacho. Example: for protocol 20 with parent 10 and children 21 and 22,
        /// rows of 10, 20, 21 and 22 are returned; grandchildren are not.
        /// </summary>
        public static List<ViewProtocoloDesp> GetAllByProtocolo(int IdProtocolo)
        {
            using (var ctx = new gestaopubEntities())
            {

                //se o processo atual eh pai, ou tem filhos, ele mostra os trâmites
                var wIdProtPai = ctx.ViewProtocolo.Where(e => e.IdProtocolo == IdProtocolo).Select(e => e.IDPROTOCOLOPAI).FirstOrDefault();

                // Left as an IQueryable, so the Contains below becomes part of the single database
                // query rather than a separate round trip.
                var wProtFilhos = ctx.ViewProtocolo.Where(e => e.IDPROTOCOLOPAI == IdProtocolo).Select(e => e.IdProtocolo);

                var tram = from e in ctx.ViewProtocoloDesp
                           where e.IdProtocolo == IdProtocolo ||
                           e.IdProtocolo == wIdProtPai ||
                           wProtFilhos.Contains(e.IdProtocolo)                                                        
                           orderby e.IdDespacho                                                       
                          select e;


                return tram.ToList();
            }

        }


        public static void Salvar(ProtocoloDesp objProtocoloDesp)
        {
            ClasseBaseDao<ProtocoloDesp> cl = new ClasseBaseDao<ProtocoloDesp>();
            cl.Inserir(objProtocoloDesp);
        }

       public static void Excluir(ProtocoloDesp objProtocoloDesp)
        {
            ClasseBaseDao<ProtocoloDesp> cl = new ClasseBaseDao<ProtocoloDesp>();
            cl.Excluir(objProtocoloDesp);
        }

        public static void ExcluirAllByProtocolo(int idProtocolo)
        {

            using (var ctx = new gestaopubEntities())
            {
                // Loads every despacho of the protocol, then deletes each one through its own
                // ClasseBaseDao. Nothing happens when there are none.
                List<ProtocoloDesp> resul = (from e in ctx.ProtocoloDesp
                                   where e.IdProtocolo == idProtocolo
                                   select e).ToList();
                if (resul.Count > 0)
                {
                    foreach (ProtocoloDesp protdesp in resul)
                    {
                        ClasseBaseDao<ProtocoloDesp> cl = new ClasseBaseDao<ProtocoloDesp>();
                        cl.Excluir(protdesp);
                    }

                }
            }

        }

        public static ProtocoloDesp getLastProtocoloDespByIdProtoc(int id)
        {
            using (var ctx = new gestaopubEntities())
            {
                // "Last" means the highest IdDespacho, not a date. The result is null when the
                // protocol has no despachos.
                var prot = (from e in ctx.ProtocoloDesp
                            where e.IdProtocolo == id
                            orderby e.IdDespacho descending
                            select e).FirstOrDefault();
                return prot;

            }
        }
        public static int GetDespachoAlertaTot(int CodPrefeitura, int CodSetor)
        {
            using (var ctx = new gestaopubEntities())
            {
                // Counts despachos addressed to CodSetor whose protocol has Situacao "AB". The
                // join drops despachos with no matching Protocolo row.
                int resul = (from e in ctx.ProtocoloDesp
                             join p in ctx.Protocolo on e.IdProtocolo equals p.IdProtocolo
                             where e.IDSETORPREFDEST == CodSetor
                             && p.Situacao == "AB"
                             select e).Count();

                return resul;
            }
        }
        public static void DeleteProtocoloDespByIdProtocolo(int id)
        {
            ExcluirAllByProtocolo(id);
        }

        public static string PreparaHtml(ProtocoloDesp objProtocoloDesp)
        {
            // The protocol and its prefeitura must be found, since their fields are read without a
            // null check.
            Protocolo prot = ProtocoloBo.getProtocolo(objProtocoloDesp.IdProtocolo);
            PREFEITURA pref = PrefeituraBo.getPrefeitura(prot.CODPREFEITURA);
            // The cast throws when IDPREFCARGO has no value, so a signing cargo must be set before
            // calling.
            ViewPrefCargo cargo = PrefCargoBo.getbyId((int)objProtocoloDesp.IDPREFCARGO);

            string cidade = pref.CIDADE;
            // The city is recased and passed with the despacho Data to FormataData to build the
            // date line.
            cidade = utils.FormataUpperLower(cidade);
            string wdata = utils.FormataData(objProtocoloDesp.Data, cidade);

            // The protocol number, the despacho's destination and text fields, and the cargo name
            // and description are HTML-encoded before concatenation. DEST_TRATAMENTO appears
            // twice: once before the name and once as the salutation.
            string html = "<p align='right'>" + wdata + "</p><br /><br /><p align='left'>Processo No. " + WebUtility.HtmlEncode(prot.CodProtocolo)
                + "</p><br /><p align='left'>A(o)</p><p align='left'>" + WebUtility.HtmlEncode(objProtocoloDesp.DescSetorDest) + "<br />" + WebUtility.HtmlEncode(objProtocoloDesp.DEST_TRATAMENTO) + " "
                + WebUtility.HtmlEncode(objProtocoloDesp.DEST_NOME) + "</p>" + WebUtility.HtmlEncode(objProtocoloDesp.DEST_CARGO) +"<br />" + "<p align='right'>&nbsp;</p><p align='left'>" + WebUtility.HtmlEncode(objProtocoloDesp.DEST_TRATAMENTO) + ",</p><p align='justify'>" + WebUtility.HtmlEncode(objProtocoloDesp.Despacho) + "</p>" +
                "<p align='left'>&nbsp;</p><p align='left'>&nbsp;</p><p style='text-align:center'>" +
                "___________________________________<br />" + WebUtility.HtmlEncode(cargo.NOME) +
                   "<br />" + WebUtility.HtmlEncode(cargo.DescCargo) + "</p>";

            return html;
        }

    }
}
