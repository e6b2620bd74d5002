/*
 * Flattens one electronic invoice (NFe) into plain strings, numbers, dates and byte arrays for the
 * header area of a printed invoice. Either an nfeProc (the invoice plus its authorization
 * protocol) or a bare NFe is read, and the two constructors follow the same steps: key and
 * barcode, identification, issuer, recipient, carrier, then totals. Only the nfeProc constructor
 * also reads the protocol. Each section is copied only when its node is present, so absent
 * sections leave properties at their defaults (null strings, zero numbers, DateTime.MinValue). Tax
 * documents, phone numbers and postal codes are turned from raw digits into masked display text.
 */
using NFe.Classes;
using Syvalor.Libs.Comum.Extensoes;
using System;
using System.Text.RegularExpressions;

namespace NFe.UI.Datasets
{
    /// <summary>
    /// Holds the header values of one invoice, filled by either constructor; every property also
    /// has a public setter, so callers can overwrite any value after construction.
    /// </summary>
    public class NFeHeader
    {
        #region Propriedades
        //Cliente
        public string CanhotoTitulo { get; set; }
        public string NaturezaOperacao { get; set; }

        //Logotipo
        public byte[] Logo { get; set; }
        
        //Emitente
        public string EmitenteRazaoSocial { get; set; }
        public string EmitenteNomeFantasia { get; set; }
        public string EmitenteEndereco { get; set; }
        public string EmitenteMunicipal { get; set; }
        public string EmitenteBairro { get; set; }
        public string EmitenteCep { get; set; }
        public string EmitenteNumero { get; set; }
        public string EmitenteUf { get; set; }
        public string EmitenteDdd { get; set; }
        public string EmitenteTelefone { get; set; }
        public string EmitenteEmail { get; set; }
        public string EmitenteSite { get; set; }
        public string EmitenteInscricaoEstadual { get; set; }
        public string EmitenteInscricaoMunicipal { get; set; }
        public string EmitenteDocumento { get; set; }

        //DANFE
        public int Tipo { get; set; }  //0 - Entrada, 1 - Saída
        /// <summary>
        /// Copied from ide.nNF through an int cast.
        /// </summary>
        public int Numero { get; set; }
        /// <summary>
        /// Zero-padded to at least three characters, for example series 1 becomes "001".
        /// </summary>
        public string Serie { get; set; }  

        //Segurança
        public string Chave { get; set; }
        /// <summary>
        /// The result of ToBarCodeArray on the digits-only key, so it always matches Chave.
        /// </summary>
        public byte[] ChaveCodigoBarras { get; set; }
        public string Protocolo { get; set; }
        /// <summary>
        /// Set only by the nfeProc constructor; after the bare NFe constructor it stays at
        /// DateTime.MinValue.
        /// </summary>
        public DateTime ProtocoloData { get; set; }

        //Destinatário
        public string DestinatarioRazaoSocial { get; set; }
        public string DestinatarioInscricaoEstadual { get; set; }
        public string DestinatarioInscricaoMunicipal { get; set; }
        public string DestinatarioDocumento { get; set; }
        public string DestinatarioEndereco { get; set; }
        public string DestinatarioBairro { get; set; }
        public string DestinatarioCep { get; set; }
        public string DestinatarioEmail { get; set; }
        public string DestinatarioMunicipio { get; set; }
        public string DestinatarioTelefone { get; set; }
        public string DestinatarioUf { get; set; }
        public string DestinatarioNumero { get; set; }
        public string InscricaoEstadual { get; set; }
        public DateTime Emissao { get; set; }
        /// <summary>
        /// Holds DateTime.MinValue when the invoice has no departure or arrival date.
        /// </summary>
        public DateTime ChegadaSaida { get; set; }

        //Imposto
        public decimal BaseCalculoIcms { get; set; }
        public decimal ValorIcms { get; set; }
        public decimal BaseCalculoIcmsSubstituicaoTributaria { get; set; }
        public decimal ValorIcmsSubstituicaoTributaria { get; set; }
        public decimal ValorAproximadoTributos { get; set; }
        public decimal ValorTotalProdutos { get; set; }
        public decimal ValorFrete { get; set; }
        public decimal ValorSeguro { get; set; }
        public decimal Desconto { get; set; }        
        public decimal OutrasDespesasAcessoriais { get; set; }
        public decimal ValorTotalIpi { get; set; }
        public decimal ValorTotalNota { get; set; }

        //Transportadora
        public string TransportadoraNome { get; set; }
        /// <summary>
        /// The freight mode cast to int, or 0 when modFrete is null.
        /// </summary>
        public int TransportadoraTipo { get; set; }
        public string TransportadoraCodigoAntt { get; set; }
        public string TransportadoraVeiculoPlaca { get; set; }
        public string TransportadoraVeicluoUf { get; set; }
        public string TransportadoraDocumento { get; set; }
        public string TransportadoraEndereco { get; set; }
        public string TransportadoraMunicipio { get; set; }
        public string TransportadoraUf { get; set; }
        public string TransportadoraInscricaoEstadual { get; set; }
        public decimal TransportadoraVolumesQuantidade { get; set; }
        public decimal TransportadoraEspecie { get; set; }
        public string TransportadoraMarca { get; set; }
        public Int32 TransporatadoraNumero { get; set; }
        public decimal TransportadoraPesoBruto { get; set; }
        public decimal TransportadoraPesoLiquido { get; set; }

        //Issqn
        public string InscricaoEstadualIssqn { get; set; }
        public decimal ValorTotalServicosIssqn { get; set; }
        public decimal BaseCalculoIssqn { get; set; }
        public decimal ValorIssqn { get; set; }

        //Informações complementares
        public string InformacoesComplementares { get; set; }
        public string InformacoesAdicionaisFisco { get; set; }
        #endregion Propriedades

        /// <summary>
        /// Builds the header from an authorized invoice; it follows the same steps as the NFe
        /// constructor and adds the protocol number and receipt date from protNFe.
        /// </summary>
        public NFeHeader(nfeProc nfeProc, byte[] logoTipo)
        {
            // The logo is stored before the null check, so it is kept even when the invoice has no
            // content.
            Logo = logoTipo;
            // With no NFe or no infNFe, the constructor stops here, so every other property, the
            // protocol included, keeps its default value.
            if (nfeProc.NFe?.infNFe == null)
                return;
            // Removes every non-digit character, for example an Id of "NFe" followed by the key
            // digits leaves only the digits; the barcode array on the next line is made from this
            // cleaned value.
            Chave = Regex.Replace(nfeProc.NFe.infNFe.Id, "[^0-9]", "");
            ChaveCodigoBarras = Chave.ToBarCodeArray();

            if (nfeProc.NFe.infNFe.infAdic != null)
            {
                InformacoesComplementares = nfeProc.NFe.infNFe.infAdic?.infCpl;
                InformacoesAdicionaisFisco = nfeProc.NFe.infNFe.infAdic?.infAdFisco;
            }

            if (nfeProc.NFe.infNFe.ide != null)
            {
                Tipo = (int)nfeProc.NFe.infNFe.ide.tpNF;
                Numero = (int)nfeProc.NFe.infNFe.ide.nNF;
                // PadLeft only adds zeros on the left, so a series already three or more digits
                // long is left unchanged.
                Serie = nfeProc.NFe.infNFe.ide.serie.ToString().PadLeft(3, '0');
                NaturezaOperacao = nfeProc.NFe.infNFe.ide.natOp;
                // Taking .DateTime keeps the clock time as written in the invoice and drops the
                // UTC offset.
                Emissao = nfeProc.NFe.infNFe.ide.dhEmi.DateTime;
                // A missing dhSaiEnt falls back to DateTimeOffset.MinValue, whose DateTime is
                // DateTime.MinValue, so callers can test for that value.
                ChegadaSaida = (nfeProc.NFe.infNFe.ide.dhSaiEnt ?? DateTimeOffset.MinValue).DateTime;
            }

            if (nfeProc.NFe.infNFe.emit != null)
            {
                EmitenteRazaoSocial = nfeProc.NFe.infNFe.emit.xNome;
                EmitenteNomeFantasia = nfeProc.NFe.infNFe.emit.xFant;
                // When CNPJ is null or empty the CPF is used instead. The digits are parsed as a
                // number, which drops leading zeros, and the zero placeholders in the mask put
                // them back: CPF "01234567890" becomes "012.345.678-90", and CNPJ "12345678000195"
                // becomes "12.345.678/0001-95".
                EmitenteDocumento = string.IsNullOrEmpty(nfeProc.NFe.infNFe.emit.CNPJ)
                    ? Convert.ToUInt64(nfeProc.NFe.infNFe.emit.CPF).ToString(@"000\.000\.000\-00")
                    : Convert.ToUInt64(nfeProc.NFe.infNFe.emit.CNPJ).ToString(@"00\.000\.000\/0000\-00");
                EmitenteInscricaoEstadual = nfeProc.NFe.infNFe.emit.IE;
                EmitenteInscricaoMunicipal = nfeProc.NFe.infNFe.emit.IM;
                // Must come after the legal name is set, because the sentence concatenates
                // EmitenteRazaoSocial.
                CanhotoTitulo = "RECEBEMOS DE " + EmitenteRazaoSocial + " OS PRODUTOS CONSTANTES DA NOTA INDICADA AO LADO";

                if (nfeProc.NFe.infNFe.emit.enderEmit != null)
                {
                    // Missing address parts become empty strings rather than null.
                    EmitenteNumero = nfeProc.NFe.infNFe.emit.enderEmit.nro ?? string.Empty;
                    EmitenteEndereco = nfeProc.NFe.infNFe.emit.enderEmit.xLgr ?? string.Empty;
                    EmitenteBairro = nfeProc.NFe.infNFe.emit.enderEmit.xBairro ?? string.Empty;
                    EmitenteUf = nfeProc.NFe.infNFe.emit.enderEmit.UF.ToString();
                    EmitenteMunicipal = nfeProc.NFe.infNFe.emit.enderEmit.xMun ?? string.Empty;

                    // A null phone becomes 0 and then "0", which the next check skips. The phone
                    // is numeric, so its length is the digit count of the number itself.
                    var telefone = Convert.ToString(nfeProc.NFe.infNFe.emit.enderEmit.fone ?? 0);
                    if (telefone != "0")
                    {
                        // Ten digits are an area code plus an eight-digit number, for example
                        // 1133334444 becomes "(11) 3333-4444"; eleven digits take the five-digit
                        // form, for example 11933334444 becomes "(11) 93333-4444". Any other
                        // length leaves the phone null.
                        if (telefone.Length == 10)
                            EmitenteTelefone = Convert.ToUInt64(telefone).ToString(@"\(00\)\ 0000\-0000");
                        if (telefone.Length == 11)
                            EmitenteTelefone = Convert.ToUInt64(telefone).ToString(@"\(00\)\ 00000\-0000");
                    }

                    var cep = nfeProc.NFe.infNFe.emit.enderEmit.CEP;
                    // A null or empty CEP leaves the property null.
                    if (cep != null && !string.IsNullOrEmpty(cep))
                    {
                        // For example "01310100" parses to 1310100, and the mask restores the
                        // leading zero to give "01310-100".
                        EmitenteCep = Convert.ToUInt64(cep).ToString(@"00000\-000");
                    }
                }
            }

            // The recipient block repeats the issuer's steps: the CPF is used when CNPJ is empty,
            // and empty-string defaults, phone masks and CEP formatting all match.
            if (nfeProc.NFe.infNFe.dest != null)
            {
                DestinatarioRazaoSocial = nfeProc.NFe.infNFe.dest.xNome;
                DestinatarioDocumento = string.IsNullOrEmpty(nfeProc.NFe.infNFe.dest.CNPJ)
                    ? Convert.ToUInt64(nfeProc.NFe.infNFe.dest.CPF).ToString(@"000\.000\.000\-00")
                    : Convert.ToUInt64(nfeProc.NFe.infNFe.dest.CNPJ).ToString(@"00\.000\.000\/0000\-00");
                DestinatarioInscricaoEstadual = nfeProc.NFe.infNFe.dest.IE;
                DestinatarioInscricaoMunicipal = nfeProc.NFe.infNFe.dest.IM;
                DestinatarioEmail = nfeProc.NFe.infNFe.dest.email;

                if (nfeProc.NFe.infNFe.dest.enderDest != null)
                {
                    DestinatarioNumero = nfeProc.NFe.infNFe.dest.enderDest.nro ?? string.Empty;
                    DestinatarioEndereco = nfeProc.NFe.infNFe.dest.enderDest.xLgr ?? string.Empty;
                    DestinatarioBairro = nfeProc.NFe.infNFe.dest.enderDest.xBairro ?? string.Empty;
                    DestinatarioUf = nfeProc.NFe.infNFe.dest.enderDest.UF.ToString();
                    DestinatarioMunicipio = nfeProc.NFe.infNFe.dest.enderDest.xMun ?? string.Empty;

                    // Same rule as the issuer phone: null or zero is skipped, and only 10 or 11
                    // digit numbers get a display format.
                    var telefone = Convert.ToString(nfeProc.NFe.infNFe.dest.enderDest.fone ?? 0);
                    if (telefone != "0")
                    {
                        if (telefone.Length == 10)
                            DestinatarioTelefone = Convert.ToUInt64(telefone).ToString(@"\(00\)\ 0000\-0000");
                        if (telefone.Length == 11)
                            DestinatarioTelefone = Convert.ToUInt64(telefone).ToString(@"\(00\)\ 00000\-0000");
                    }

                    var cep = nfeProc.NFe.infNFe.dest.enderDest.CEP;
                    // Same formatting as the issuer CEP: an 8-digit value becomes "00000-000",
                    // with leading zeros restored by the mask.
                    if (cep != null && !string.IsNullOrEmpty(cep))
                    {
                        DestinatarioCep = Convert.ToUInt64(cep).ToString(@"00000\-000");
                    }
                }
            }

            if (nfeProc.NFe.infNFe.transp != null)
            {
                var transportadora = nfeProc.NFe.infNFe.transp.transporta;
                // Read even when no carrier is named, so the freight mode is filled whenever
                // transp exists.
                TransportadoraTipo = (int)(nfeProc.NFe.infNFe.transp.modFrete ?? 0);
                if (transportadora != null)
                {
                    // Same choice and masks as for the issuer: a CNPJ when present, otherwise the
                    // CPF.
                    TransportadoraDocumento = string.IsNullOrEmpty(transportadora.CNPJ)
                        ? Convert.ToUInt64(transportadora.CPF).ToString(@"000\.000\.000\-00")
                        : Convert.ToUInt64(transportadora.CNPJ).ToString(@"00\.000\.000\/0000\-00");

                    TransportadoraNome = transportadora.xNome;
                    TransportadoraInscricaoEstadual = transportadora.IE;
                    TransportadoraMunicipio = transportadora.xMun;
                    TransportadoraUf = transportadora.UF;
                    TransportadoraEndereco = transportadora.xEnder;

                    // Vehicle data is nested under the carrier check, so a vehicle is only copied
                    // when a carrier is also named, even though veicTransp sits on transp.
                    if (nfeProc.NFe.infNFe.transp.veicTransp != null)
                    {
                        TransportadoraVeiculoPlaca = nfeProc.NFe.infNFe.transp.veicTransp.placa;
                        TransportadoraVeicluoUf = nfeProc.NFe.infNFe.transp.veicTransp.UF.ToString();
                    }
                }
            }

            // Only this constructor reads the authorization, and only when both protNFe and
            // infProt exist.
            if (nfeProc.protNFe?.infProt != null)
            {
                Protocolo = nfeProc.protNFe.infProt.nProt;
                ProtocoloData = nfeProc.protNFe.infProt.dhRecbto;
            }

            // The null-conditional lets a missing total or ICMSTot skip every monetary field,
            // which then stays at zero.
            if (nfeProc.NFe.infNFe.total?.ICMSTot != null)
            {
                BaseCalculoIcms = nfeProc.NFe.infNFe.total.ICMSTot.vBC;
                ValorIcms = nfeProc.NFe.infNFe.total.ICMSTot.vICMS;
                BaseCalculoIcmsSubstituicaoTributaria = nfeProc.NFe.infNFe.total.ICMSTot.vBCST;
                ValorIcmsSubstituicaoTributaria = nfeProc.NFe.infNFe.total.ICMSTot.vST;
                ValorAproximadoTributos = nfeProc.NFe.infNFe.total.ICMSTot.vTotTrib;
                ValorTotalProdutos = nfeProc.NFe.infNFe.total.ICMSTot.vProd;
                ValorFrete = nfeProc.NFe.infNFe.total.ICMSTot.vFrete;
                ValorSeguro = nfeProc.NFe.infNFe.total.ICMSTot.vSeg;
                Desconto = nfeProc.NFe.infNFe.total.ICMSTot.vDesc;
                OutrasDespesasAcessoriais = nfeProc.NFe.infNFe.total.ICMSTot.vOutro;
                ValorTotalIpi = nfeProc.NFe.infNFe.total.ICMSTot.vIPI;
                ValorTotalNota = nfeProc.NFe.infNFe.total.ICMSTot.vNF;
            }
        }
        /// <summary>
        /// Builds the header from an invoice without its authorization protocol. Apart from the
        /// parameter path, its steps match the nfeProc constructor, but it never sets Protocolo or
        /// ProtocoloData; any change to one constructor has to be copied to the other.
        /// </summary>
        public NFeHeader(NFe.Classes.NFe nfe, byte[] logoTipo)
        {
            Logo = logoTipo;
            // Without infNFe only the logo is kept, and everything else stays at its default
            // value.
            if (nfe.infNFe == null)
                return;
            // Removes every non-digit character from the Id, so Chave and the barcode array built
            // from it hold only the key digits.
            Chave = Regex.Replace(nfe.infNFe.Id, "[^0-9]", "");
            ChaveCodigoBarras = Chave.ToBarCodeArray();

            if (nfe.infNFe.infAdic != null)
            {
                InformacoesComplementares = nfe.infNFe.infAdic?.infCpl;
                InformacoesAdicionaisFisco = nfe.infNFe.infAdic?.infAdFisco;
            }

            if (nfe.infNFe.ide != null)
            {
                Tipo = (int)nfe.infNFe.ide.tpNF;
                Numero = (int)nfe.infNFe.ide.nNF;
                // Padded on the left to three characters, for example series 1 becomes "001".
                Serie = nfe.infNFe.ide.serie.ToString().PadLeft(3, '0');
                NaturezaOperacao = nfe.infNFe.ide.natOp;
                Emissao = nfe.infNFe.ide.dhEmi.DateTime;
                // A missing departure date again gives DateTime.MinValue.
                ChegadaSaida = (nfe.infNFe.ide.dhSaiEnt ?? DateTimeOffset.MinValue).DateTime;
            }

            if (nfe.infNFe.emit != null)
            {
                EmitenteRazaoSocial = nfe.infNFe.emit.xNome;
                EmitenteNomeFantasia = nfe.infNFe.emit.xFant;
                // Uses the CPF mask when CNPJ is null or empty, and the mask restores any leading
                // zeros lost when the digits are parsed as a number.
                EmitenteDocumento = string.IsNullOrEmpty(nfe.infNFe.emit.CNPJ)
                    ? Convert.ToUInt64(nfe.infNFe.emit.CPF).ToString(@"000\.000\.000\-00")
                    : Convert.ToUInt64(nfe.infNFe.emit.CNPJ).ToString(@"00\.000\.000\/0000\-00");
                EmitenteInscricaoEstadual = nfe.infNFe.emit.IE;
                EmitenteInscricaoMunicipal = nfe.infNFe.emit.IM;
                // Depends on EmitenteRazaoSocial, which is set a few lines above.
                CanhotoTitulo = "RECEBEMOS DE " + EmitenteRazaoSocial + " OS PRODUTOS CONSTANTES DA NOTA INDICADA AO LADO";

                if (nfe.infNFe.emit.enderEmit != null)
                {
                    EmitenteNumero = nfe.infNFe.emit.enderEmit.nro ?? string.Empty;
                    EmitenteEndereco = nfe.infNFe.emit.enderEmit.xLgr ?? string.Empty;
                    EmitenteBairro = nfe.infNFe.emit.enderEmit.xBairro ?? string.Empty;
                    EmitenteUf = nfe.infNFe.emit.enderEmit.UF.ToString();
                    EmitenteMunicipal = nfe.infNFe.emit.enderEmit.xMun ?? string.Empty;

                    // Phones equal to zero or with lengths other than 10 or 11 digits leave
                    // EmitenteTelefone null.
                    var telefone = Convert.ToString(nfe.infNFe.emit.enderEmit.fone ?? 0);
                    if (telefone != "0")
                    {
                        if (telefone.Length == 10)
                            EmitenteTelefone = Convert.ToUInt64(telefone).ToString(@"\(00\)\ 0000\-0000");
                        if (telefone.Length == 11)
                            EmitenteTelefone = Convert.ToUInt64(telefone).ToString(@"\(00\)\ 00000\-0000");
                    }

                    var cep = nfe.infNFe.emit.enderEmit.CEP;
                    if (cep != null && !string.IsNullOrEmpty(cep))
                    {
                        EmitenteCep = Convert.ToUInt64(cep).ToString(@"00000\-000");
                    }
                }
            }

            if (nfe.infNFe.dest != null)
            {
                DestinatarioRazaoSocial = nfe.infNFe.dest.xNome;
                DestinatarioDocumento = string.IsNullOrEmpty(nfe.infNFe.dest.CNPJ)
                    ? Convert.ToUInt64(nfe.infNFe.dest.CPF).ToString(@"000\.000\.000\-00")
                    : Convert.ToUInt64(nfe.infNFe.dest.CNPJ).ToString(@"00\.000\.000\/0000\-00");
                DestinatarioInscricaoEstadual = nfe.infNFe.dest.IE;
                DestinatarioInscricaoMunicipal = nfe.infNFe.dest.IM;
                DestinatarioEmail = nfe.infNFe.dest.email;

                if (nfe.infNFe.dest.enderDest != null)
                {
                    DestinatarioNumero = nfe.infNFe.dest.enderDest.nro ?? string.Empty;
                    DestinatarioEndereco = nfe.infNFe.dest.enderDest.xLgr ?? string.Empty;
                    DestinatarioBairro = nfe.infNFe.dest.enderDest.xBairro ?? string.Empty;
                    DestinatarioUf = nfe.infNFe.dest.enderDest.UF.ToString();
                    DestinatarioMunicipio = nfe.infNFe.dest.enderDest.xMun ?? string.Empty;

                    // Same phone rule for the recipient: only 10 or 11 digit numbers are
                    // formatted.
                    var telefone = Convert.ToString(nfe.infNFe.dest.enderDest.fone ?? 0);
                    if (telefone != "0")
                    {
                        if (telefone.Length == 10)
                            DestinatarioTelefone = Convert.ToUInt64(telefone).ToString(@"\(00\)\ 0000\-0000");
                        if (telefone.Length == 11)
                            DestinatarioTelefone = Convert.ToUInt64(telefone).ToString(@"\(00\)\ 00000\-0000");
                    }

                    var cep = nfe.infNFe.dest.enderDest.CEP;
                    if (cep != null && !string.IsNullOrEmpty(cep))
                    {
                        DestinatarioCep = Convert.ToUInt64(cep).ToString(@"00000\-000");
                    }
                }
            }

            if (nfe.infNFe.transp != null)
            {
                var transportadora = nfe.infNFe.transp.transporta;
                // The freight mode is 0 when modFrete is null, and it is set even when no carrier
                // node exists.
                TransportadoraTipo = (int)(nfe.infNFe.transp.modFrete ?? 0);
                if (transportadora != null)
                {
                    TransportadoraDocumento = string.IsNullOrEmpty(transportadora.CNPJ)
                        ? Convert.ToUInt64(transportadora.CPF).ToString(@"000\.000\.000\-00")
                        : Convert.ToUInt64(transportadora.CNPJ).ToString(@"00\.000\.000\/0000\-00");

                    TransportadoraNome = transportadora.xNome;
                    TransportadoraInscricaoEstadual = transportadora.IE;
                    TransportadoraMunicipio = transportadora.xMun;
                    TransportadoraUf = transportadora.UF;
                    TransportadoraEndereco = transportadora.xEnder;

                    // As above, the vehicle is copied only inside the carrier branch.
                    if (nfe.infNFe.transp.veicTransp != null)
                    {
                        TransportadoraVeiculoPlaca = nfe.infNFe.transp.veicTransp.placa;
                        TransportadoraVeicluoUf = nfe.infNFe.transp.veicTransp.UF.ToString();
                    }
                }
            }

            // Both the total and ICMSTot nodes must be present for any total to be copied.
            if (nfe.infNFe.total?.ICMSTot != null)
            {
                BaseCalculoIcms = nfe.infNFe.total.ICMSTot.vBC;
                ValorIcms = nfe.infNFe.total.ICMSTot.vICMS;
                BaseCalculoIcmsSubstituicaoTributaria = nfe.infNFe.total.ICMSTot.vBCST;
                ValorIcmsSubstituicaoTributaria = nfe.infNFe.total.ICMSTot.vST;
                ValorAproximadoTributos = nfe.infNFe.total.ICMSTot.vTotTrib;
                ValorTotalProdutos = nfe.infNFe.total.ICMSTot.vProd;
                ValorFrete = nfe.infNFe.total.ICMSTot.vFrete;
                ValorSeguro = nfe.infNFe.total.ICMSTot.vSeg;
                Desconto = nfe.infNFe.total.ICMSTot.vDesc;
                OutrasDespesasAcessoriais = nfe.infNFe.total.ICMSTot.vOutro;
                ValorTotalIpi = nfe.infNFe.total.ICMSTot.vIPI;
                ValorTotalNota = nfe.infNFe.total.ICMSTot.vNF;
            }
        }
    }
}
