using CardPaymentServiceApp.Exceptions;
using System.Text.Json;
using CardPaymentServiceApp.JsonModels;
using CardPaymentServiceApp.Server;
using CardPaymentServiceApp.Service;
using CardPaymentServiceApp.Util;
using Teflinx;

namespace CardPaymentServiceApp.RequestProcessors;

public class TefLinxDllProcessor : RequestProcessorBase, IRequestProcessor
{
    public const string ProcessorId = "TefLinxDll";
    private readonly RecebimentoTefDllService rdiTefService = new();

    public WebSocketResponse ProcessRequest(JsonDocument json)
    {
        ValidateAuthToken(json);
        var opcao = json.GetStringOrNull("opcao");
        ArgumentException.ThrowIfNullOrWhiteSpace(opcao);
        opcao = opcao.ToUpper();
        if (!TransactionTypes.Contain(opcao)) throw new TefLinxException(json, -1);
        string cupom = "";
        string cupomLimpo = "";
        string nsu = "";
        string log = "";
        var status = 0;

        var valorStr = json.GetStringOrNull("valor");
        var varcelasStr = json.GetStringOrNull("parcelas");

        try
        {
            var tef = new TEF();
            status = tef.PagarCartao(valorStr, ref cupom, opcao, Convert.ToInt32(varcelasStr), ref nsu, ref log, ref cupomLimpo);
        }
        catch (Exception ex)
        {
            throw new TefLinxException(ex.Message);
        }

        if (status != 0) throw new TefLinxException(json, status);

        var rdiTef = rdiTefService.InsertRecebimentoTEF(opcao, cupom, cupomLimpo, nsu, log);

        return WebSocketResponse.Ok(rdiTef);
    }

    public static int PagarCartao(string sMode, int nValor, int nNumParcelas, ref string pCodRespAut, ref string pNSUHost, ref string pNSULoja, ref string pNomeBandeira)
    {
        var tef = new TEF();
        return tef.PagarCartao(nValor.ToString(), ref pCodRespAut, sMode, nNumParcelas, ref pNSUHost, ref pNSULoja, ref pNomeBandeira);
    }
}
