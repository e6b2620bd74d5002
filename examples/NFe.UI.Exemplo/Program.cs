/*
 * Reads the logo path saved by the configuration window from local storage, builds an authorized
 * NF-e with its protocol in memory, and hands both to NFeHeader, whose DANFE header fields are
 * then printed to the console. Storage must be loaded before anything is read from it, and the
 * note itself needs no file or network.
 */
using NFe.Classes;
using NFe.UI.Datasets;
using NFe.UI.Models;
using Syvalor.Libs.Comum.Util;
using System;
using System.IO;

namespace NFe.UI.Exemplo
{
    public static class Program
    {
        public static void Main()
        {
            // O caminho do logo que a janela de configuração salvou, se houver.
            var armazenamento = new LocalStorageService();
            // Without this call the store stays empty and Recuperar gives default, so the saved
            // logo would never be found.
            armazenamento.Carregar();
            // When the key was never saved, Recuperar gives null and the ?. leaves caminhoLogo
            // null instead of throwing.
            var caminhoLogo = armazenamento.Recuperar<ConfiguracaoModel>("configuracao-nfe")?.CaminhoLogoTipo;
            // File.Exists returns false for a null path or a file that is gone, so the header then
            // gets a null logo.
            var logo = File.Exists(caminhoLogo) ? File.ReadAllBytes(caminhoLogo) : null;

            // Id is the prefix NFe plus the 44-digit access key, and the header tests show Chave
            // comes out without that prefix. The totals agree: vNF 270 is vProd 250 plus vFrete
            // 20.
            var nota = new nfeProc
            {
                NFe = new Classes.NFe
                {
                    infNFe = new infNFe
                    {
                        Id = "NFe35261212345678000195550010000012341000012345",
                        ide = new ide { natOp = "VENDA DE MERCADORIA", serie = 1, nNF = 1234, tpNF = TipoNFe.tnSaida, dhEmi = DateTimeOffset.Now },
                        emit = new emit { CNPJ = "12345678000195", xNome = "SYVALOR COMERCIO LTDA", IE = "111222333444", enderEmit = new enderEmit { xLgr = "AV PAULISTA", nro = "1000", xBairro = "BELA VISTA", xMun = "SAO PAULO", UF = Estado.SP, CEP = "01310100", fone = 1132345678 } },
                        dest = new dest { CPF = "12345678909", xNome = "JOAO DA SILVA", enderDest = new enderDest { xLgr = "RUA DIREITA", nro = "10", xMun = "RIO DE JANEIRO", UF = Estado.RJ, CEP = "20040002", fone = 21987654321 } },
                        transp = new transp { modFrete = ModalidadeFrete.mfContaEmitente, transporta = new transporta { CNPJ = "11222333000181", xNome = "TRANSPORTES RAPIDOS", UF = "SP" }, veicTransp = new veicTransp { placa = "ABC1D23", UF = Estado.MG } },
                        total = new total { ICMSTot = new ICMSTot { vBC = 250m, vICMS = 45m, vProd = 250m, vFrete = 20m, vNF = 270m } }
                    }
                },
                protNFe = new protNFe { infProt = new infProt { nProt = "135260000012345", dhRecbto = DateTime.Now } }
            };

            var header = new NFeHeader(nota, logo);

            Console.WriteLine($"Logo:          {caminhoLogo ?? "(nenhum salvo)"}");
            Console.WriteLine($"NF-e:          {header.Numero} série {header.Serie} ({header.NaturezaOperacao})");
            Console.WriteLine($"Chave:         {header.Chave} (código de barras: {header.ChaveCodigoBarras.Length} bytes de PNG)");
            Console.WriteLine($"Protocolo:     {header.Protocolo} de {header.ProtocoloData:dd/MM/yyyy HH:mm}");
            Console.WriteLine($"Emitente:      {header.EmitenteRazaoSocial} {header.EmitenteDocumento} {header.EmitenteTelefone} {header.EmitenteCep}-{header.EmitenteUf}");
            Console.WriteLine($"Destinatário:  {header.DestinatarioRazaoSocial} {header.DestinatarioDocumento} {header.DestinatarioTelefone} {header.DestinatarioCep}-{header.DestinatarioUf}");
            // The carrier's UF (a string, SP) and the vehicle's UF (an Estado, MG) are separate
            // fields, and here they differ, so printing one in place of the other would show.
            Console.WriteLine($"Transportador: {header.TransportadoraNome} {header.TransportadoraDocumento} {header.TransportadoraUf}, veículo {header.TransportadoraVeiculoPlaca}-{header.TransportadoraVeicluoUf}");
            // N2 formats with the current culture's separators, so under pt-BR 270 prints as
            // 270,00.
            Console.WriteLine($"Total da nota: {header.ValorTotalNota:N2} (ICMS {header.ValorIcms:N2})");
        }
    }
}
