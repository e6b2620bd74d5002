// Substituto do modelo de objetos da NF-e (NFe.Classes), que não está disponível aqui: os grupos com
// os nomes das tags do XML da NF-e, só com os membros que o NFeHeader do NFe.UI lê.
using System;

namespace NFe.Classes
{
    public enum Estado { AC, AL, AP, AM, BA, CE, DF, ES, GO, MA, MT, MS, MG, PA, PB, PR, PE, PI, RJ, RN, RS, RO, RR, SC, SP, SE, TO }

    public enum TipoNFe { tnEntrada = 0, tnSaida = 1 }

    public enum ModalidadeFrete { mfContaEmitente = 0, mfContaDestinatario = 1, mfContaTerceiros = 2, mfProprioRemetente = 3, mfProprioDestinatario = 4, mfSemFrete = 9 }

    public class nfeProc
    {
        public NFe NFe { get; set; }
        public protNFe protNFe { get; set; }
    }

    public class protNFe
    {
        public infProt infProt { get; set; }
    }

    public class infProt
    {
        public string nProt { get; set; }
        public DateTime dhRecbto { get; set; }
    }

    public class NFe
    {
        public infNFe infNFe { get; set; }
    }

    public class infNFe
    {
        public string Id { get; set; }
        public ide ide { get; set; }
        public emit emit { get; set; }
        public dest dest { get; set; }
        public transp transp { get; set; }
        public total total { get; set; }
        public infAdic infAdic { get; set; }
    }

    public class ide
    {
        public string natOp { get; set; }
        public int serie { get; set; }
        public long nNF { get; set; }
        public DateTimeOffset dhEmi { get; set; }
        public DateTimeOffset? dhSaiEnt { get; set; }
        public TipoNFe tpNF { get; set; }
    }

    public class emit
    {
        public string CNPJ { get; set; }
        public string CPF { get; set; }
        public string xNome { get; set; }
        public string xFant { get; set; }
        public enderEmit enderEmit { get; set; }
        public string IE { get; set; }
        public string IM { get; set; }
    }

    public class enderEmit
    {
        public string xLgr { get; set; }
        public string nro { get; set; }
        public string xBairro { get; set; }
        public string xMun { get; set; }
        public Estado UF { get; set; }
        public string CEP { get; set; }
        public long? fone { get; set; }
    }

    public class dest
    {
        public string CNPJ { get; set; }
        public string CPF { get; set; }
        public string xNome { get; set; }
        public enderDest enderDest { get; set; }
        public string IE { get; set; }
        public string IM { get; set; }
        public string email { get; set; }
    }

    // enderDest traz os mesmos campos de enderEmit.
    public class enderDest : enderEmit
    {
    }

    public class transp
    {
        public ModalidadeFrete? modFrete { get; set; }
        public transporta transporta { get; set; }
        public veicTransp veicTransp { get; set; }
    }

    public class transporta
    {
        public string CNPJ { get; set; }
        public string CPF { get; set; }
        public string xNome { get; set; }
        public string IE { get; set; }
        public string xEnder { get; set; }
        public string xMun { get; set; }
        public string UF { get; set; }
    }

    public class veicTransp
    {
        public string placa { get; set; }
        public Estado UF { get; set; }
    }

    public class total
    {
        public ICMSTot ICMSTot { get; set; }
    }

    public class ICMSTot
    {
        public decimal vBC { get; set; }
        public decimal vICMS { get; set; }
        public decimal vBCST { get; set; }
        public decimal vST { get; set; }
        public decimal vProd { get; set; }
        public decimal vFrete { get; set; }
        public decimal vSeg { get; set; }
        public decimal vDesc { get; set; }
        public decimal vIPI { get; set; }
        public decimal vOutro { get; set; }
        public decimal vNF { get; set; }
        public decimal vTotTrib { get; set; }
    }

    public class infAdic
    {
        public string infAdFisco { get; set; }
        public string infCpl { get; set; }
    }
}
