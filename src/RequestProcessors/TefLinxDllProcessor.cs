/*
 * Runs a card payment through the TEF library and stores the outcome. The request is authenticated
 * and the transaction type checked. The library call fills the NSU, receipt and log strings
 * through ref parameters, and a success status leads to a record saved by
 * RecebimentoTefDllService, which becomes the response.
 */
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
        // The type is upper-cased before the lookup, so a value sent in lower case matches an
        // upper-case type.
        opcao = opcao.ToUpper();
        if (!TransactionTypes.Contain(opcao)) throw new TefLinxException(json, ResultCodes.UnsupportedTransactionType);
        string nsu = "";
        string cupomCompleto = "";
        string cupomEstendido = "";
        string logEstendido = "";
        var status = 0;

        var valorStr = json.GetStringOrNull("valor");
        var parcelasStr = json.GetStringOrNull("parcelas");

        try
        {
            var tef = new TEF();
            // A null "parcelas" becomes 0 through Convert.ToInt32, and a non-numeric one throws
            // FormatException inside this try. "valor" is passed to the library as the raw string.
            status = tef.PagarCartao(valorStr, ref nsu, opcao, Convert.ToInt32(parcelasStr), ref cupomEstendido, ref logEstendido, ref cupomCompleto);
        }
        catch (Exception ex)
        {
            // Any library or conversion failure is rethrown as a TefLinxException with only the
            // message kept.
            throw new TefLinxException(ex.Message);
        }

        // The status is compared only after the call returns; every code other than Ok becomes an
        // exception carrying the request and the code.
        if (status != ResultCodes.Ok) throw new TefLinxException(json, status);

        var rdiTef = rdiTefService.InsertRecebimentoTEF(opcao, nsu, cupomCompleto, cupomEstendido, logEstendido);

        return WebSocketResponse.Ok(rdiTef);
    }

    /// <summary>
    /// This static overload takes the amount as an int and converts it to its decimal string. It
    /// forwards the four ref outputs straight to the TEF call and returns its status, and it saves
    /// nothing.
    /// </summary>
    public static int PagarCartao(string sMode, int nValor, int nNumParcelas, ref string pCodRespAut, ref string pNSUHost, ref string pNSULoja, ref string pNomeBandeira)
    {
        var tef = new TEF();
        return tef.PagarCartao(nValor.ToString(), ref pCodRespAut, sMode, nNumParcelas, ref pNSUHost, ref pNSULoja, ref pNomeBandeira);
    }
}
