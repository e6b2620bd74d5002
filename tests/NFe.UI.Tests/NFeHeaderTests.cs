/*
 * Checks NFeHeader against a note from NotaAutorizada, built either as an authorized nfeProc or as
 * a bare NFe without protocol. The tests cover the key and its barcode, the document, phone and
 * CEP masks, series padding, enum codes and totals. They also check that notes missing NFe or
 * infNFe keep only the logo.
 */
using NFe.Classes;
using NFe.UI.Datasets;
using System;
using System.Drawing;
using System.IO;
using Xunit;
using ZXing;

namespace NFe.UI.Tests
{
    public class NFeHeaderTests
    {
        /// <summary>
        /// Id is NFe plus this 44-digit key, and header.Chave must return it without the prefix.
        /// </summary>
        private const string Chave = "35261212345678000195550010000012341000012345";

        /// <summary>
        /// Not an image; the header only has to keep this array, so any bytes will do.
        /// </summary>
        private static readonly byte[] Logo = { 1, 2, 3 };

        /// <summary>
        /// Builds a new object graph per call, so tests that null CNPJ or replace transp alter only
        /// their own copy.
        /// </summary>
        private static nfeProc NotaAutorizada()
        {
            return new nfeProc
            {
                NFe = new Classes.NFe
                {
                    infNFe = new infNFe
                    {
                        Id = "NFe" + Chave,
                        ide = new ide { natOp = "VENDA", serie = 1, nNF = 1234, tpNF = TipoNFe.tnSaida, dhEmi = new DateTimeOffset(2026, 12, 1, 10, 0, 0, TimeSpan.FromHours(-3)) },
                        emit = new emit { CNPJ = "12345678000195", xNome = "EMPRESA LTDA", enderEmit = new enderEmit { UF = Estado.SP, CEP = "01310100", fone = 11987654321 } },
                        dest = new dest { CNPJ = "98765432000110", xNome = "CLIENTE SA", enderDest = new enderDest { UF = Estado.RJ, CEP = "20040002", fone = 2133334444 } },
                        transp = new transp { modFrete = ModalidadeFrete.mfContaDestinatario, transporta = new transporta { CNPJ = "11222333000181", UF = "SP" }, veicTransp = new veicTransp { placa = "ABC1D23", UF = Estado.MG } },
                        total = new total { ICMSTot = new ICMSTot { vBC = 100m, vICMS = 18m, vProd = 100m, vFrete = 10m, vNF = 110m } }
                    }
                },
                protNFe = new protNFe { infProt = new infProt { nProt = "135260000012345", dhRecbto = new DateTime(2026, 12, 1, 10, 5, 0) } }
            };
        }

        [Fact]
        public void NotaAutorizada_PreencheCabecalhoDoDanfe()
        {
            var header = new NFeHeader(NotaAutorizada(), Logo);

            Assert.Equal(Chave, header.Chave);
            // Round trip: the PNG is loaded as a bitmap and ZXing must read back exactly the key.
            // If nothing is found, Decode gives null and the test fails.
            using (var imagem = new Bitmap(new MemoryStream(header.ChaveCodigoBarras)))
            {
                Assert.Equal(Chave, new BarcodeReader().Decode(imagem).Text);
            }
            // Enum numbers: tnSaida gives 1, and so does mfContaDestinatario for
            // TransportadoraTipo.
            Assert.Equal(1, header.Tipo);
            Assert.Equal(1234, header.Numero);
            // serie 1 is padded to 001.
            Assert.Equal("001", header.Serie);
            // Expected masks: CNPJ 12345678000195 gives 12.345.678/0001-95; the 11-digit phone
            // 11987654321 gives (11) 98765-4321 and the 10-digit 2133334444 gives (21) 3333-4444;
            // CEP 01310100 gives 01310-100.
            Assert.Equal("12.345.678/0001-95", header.EmitenteDocumento);
            Assert.Equal("(11) 98765-4321", header.EmitenteTelefone);
            Assert.Equal("01310-100", header.EmitenteCep);
            Assert.Equal("SP", header.EmitenteUf);
            Assert.Equal("98.765.432/0001-10", header.DestinatarioDocumento);
            Assert.Equal("(21) 3333-4444", header.DestinatarioTelefone);
            Assert.Equal("11.222.333/0001-81", header.TransportadoraDocumento);
            Assert.Equal(1, header.TransportadoraTipo);
            Assert.Equal("135260000012345", header.Protocolo);
            Assert.Equal(new DateTime(2026, 12, 1, 10, 5, 0), header.ProtocoloData);
            // ValorTotalNota is vNF, 110 = vProd 100 + vFrete 10; ValorIcms is vICMS.
            Assert.Equal(110m, header.ValorTotalNota);
            Assert.Equal(18m, header.ValorIcms);
        }

        [Fact]
        public void NotaSemProtocolo_PreencheCabecalhoEDocumentosPorCpf()
        {
            // There is no protNFe here, yet the header fields are expected all the same.
            var nfe = NotaAutorizada().NFe;
            // With CNPJ null the CPF is used and masked: 12345678909 gives 123.456.789-09.
            nfe.infNFe.dest.CNPJ = null;
            nfe.infNFe.dest.CPF = "12345678909";
            nfe.infNFe.transp.transporta.CNPJ = null;
            nfe.infNFe.transp.transporta.CPF = "98765432100";

            var header = new NFeHeader(nfe, Logo);

            Assert.Equal(Chave, header.Chave);
            Assert.Equal("123.456.789-09", header.DestinatarioDocumento);
            Assert.Equal("987.654.321-00", header.TransportadoraDocumento);
            Assert.Equal("(11) 98765-4321", header.EmitenteTelefone);
            Assert.Equal("(21) 3333-4444", header.DestinatarioTelefone);
            Assert.Equal("20040-002", header.DestinatarioCep);
            Assert.Equal("001", header.Serie);
            Assert.Equal(110m, header.ValorTotalNota);
        }

        [Fact]
        public void UfDoVeiculo_NaoSobrescreveUfDaTransportadora()
        {
            // Checked with both constructors: the carrier's UF SP must not be overwritten by the
            // vehicle's MG.
            foreach (var header in new[] { new NFeHeader(NotaAutorizada(), Logo), new NFeHeader(NotaAutorizada().NFe, Logo) })
            {
                Assert.Equal("SP", header.TransportadoraUf);
                Assert.Equal("MG", header.TransportadoraVeicluoUf);
                Assert.Equal("ABC1D23", header.TransportadoraVeiculoPlaca);
            }
        }

        [Fact]
        public void NotaSemTransportadora_GuardaModalidadeDoFrete()
        {
            var nota = NotaAutorizada();
            // Only modFrete is set, with no transporta or veicTransp; mfSemFrete must still give
            // 9.
            nota.NFe.infNFe.transp = new transp { modFrete = ModalidadeFrete.mfSemFrete };

            foreach (var header in new[] { new NFeHeader(nota, Logo), new NFeHeader(nota.NFe, Logo) })
            {
                Assert.Equal(9, header.TransportadoraTipo);
            }
        }

        [Fact]
        public void NotaSemInfNFe_GuardaApenasOLogo()
        {
            // An nfeProc without NFe and an NFe without infNFe must build without throwing.
            foreach (var header in new[] { new NFeHeader(new nfeProc(), Logo), new NFeHeader(new Classes.NFe(), Logo) })
            {
                // Same, not Equal: the header keeps the caller's array itself.
                Assert.Same(Logo, header.Logo);
                Assert.Null(header.Chave);
                Assert.Null(header.EmitenteRazaoSocial);
            }
        }
    }
}
