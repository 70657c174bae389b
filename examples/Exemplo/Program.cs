/*
 * Builds a small municipal case record from start to finish. It saves a municipality, two of its
 * departments, an interested party and an official, then opens a case sent from the cabinet to the
 * works department and records a dispatch on it. Later objects read keys such as CODPREFEITURA or
 * IdProtocolo from objects already passed to Salvar, so the saving order matters. It ends by
 * printing the municipality's cases and the dispatch's HTML.
 */
using System;
using Business;
using EntityLayer;

namespace Exemplo
{
    /// <summary>Opens a case file, dispatches it, and prints the municipality's cases and the letter.</summary>
    class Program
    {
        static void Main()
        {
            var prefeitura = new PREFEITURA { DESCRICAO = "Prefeitura Municipal de Campinas", CIDADE = "campinas" };
            PrefeituraBo.Salvar(prefeitura);

            var gabinete = new SETORPREF { CODPREFEITURA = prefeitura.CODPREFEITURA, DESCRICAO = "Gabinete", TIPO = "GB" };
            var obras = new SETORPREF { CODPREFEITURA = prefeitura.CODPREFEITURA, DESCRICAO = "Secretaria de Obras", TIPO = "SC" };
            SetorPrefBo.Salvar(gabinete);
            SetorPrefBo.Salvar(obras);

            // codPrefeitura is given the municipality code as text, while the other entities take
            // it as a number.
            var interessado = new INTERESSADO { DESCRICAO = "Maria da Silva", codPrefeitura = prefeitura.CODPREFEITURA.ToString() };
            InteressadoBo.Salvar(interessado);

            var cargo = new PREFCARGO { CODPREFEITURA = prefeitura.CODPREFEITURA, IDSETORPREF = gabinete.IDSETORPREF, NOME = "Joao Pereira", SITUACAO = "AT" };
            PrefCargoBo.Salvar(cargo);

            var protocolo = new Protocolo
            {
                CODPREFEITURA = prefeitura.CODPREFEITURA, CodProtocolo = "0001/2024", DtEmissao = new DateTime(2024, 3, 5), Situacao = "AB",
                CODINTERESSADO = interessado.CODINTERESSADO, IDSETORPREFORI = gabinete.IDSETORPREF, IDSETORPREF = obras.IDSETORPREF,
                IDPREFCARGO = cargo.IDPREFCARGO, Objeto = "Pedido de reparo", Assunto = "Buraco na Rua das Flores"
            };
            ProtocoloBo.Salvar(protocolo);

            var despacho = new ProtocoloDesp
            {
                IdProtocolo = protocolo.IdProtocolo, Data = new DateTime(2024, 3, 5), IDSETORPREF = gabinete.IDSETORPREF, IDPREFCARGO = cargo.IDPREFCARGO,
                IDSETORPREFDEST = obras.IDSETORPREF, DEST_NOME = "Ana Souza", DEST_TRATAMENTO = "Senhora", DEST_CARGO = "Secretaria de Obras",
                Despacho = "Encaminho para vistoria e providencias."
            };
            ProtocoloDespBo.Salvar(despacho);

            Console.WriteLine("Processos de " + prefeitura.DESCRICAO + ":");
            foreach (var p in ProtocoloBo.GetAllByCODPREFEITURA(prefeitura.CODPREFEITURA))
            {
                // NomeInteressado and DataENT are never set on the saved case; they are read back
                // from the listing.
                Console.WriteLine("  " + p.CodProtocolo + "  " + p.NomeInteressado + "  entrada " + p.DataENT + "  " + p.Assunto);
            }
            Console.WriteLine();
            Console.WriteLine("Despacho:");
            // The string from PreparaHtml is printed as it is.
            Console.WriteLine(ProtocoloDespBo.PreparaHtml(despacho));
        }
    }
}
