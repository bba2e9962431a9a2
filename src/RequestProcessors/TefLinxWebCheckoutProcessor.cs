/*
 * Serves the web checkout flow by dispatching on the "function" field to RecebimentoTefWebService.
 * These calls cover request keys, CNPJ, receipts, payment records, cancelling and cash register
 * checks. Every function needs a valid token, and each result is wrapped in a success response.
 */
using System.Text.Json;
using CardPaymentServiceApp.Exceptions;
using CardPaymentServiceApp.JsonModels;
using CardPaymentServiceApp.Server;
using CardPaymentServiceApp.Service;

namespace CardPaymentServiceApp.RequestProcessors;

public class TefLinxWebCheckoutProcessor : RequestProcessorBase, IRequestProcessor
{
    public const string ProcessorId = "TefLinxWebCheckout";
    private readonly RecebimentoTefWebService rdiTefService = new();

    public WebSocketResponse ProcessRequest(JsonDocument json)
    {
        ValidateAuthToken(json);
        // The function name is compared case-sensitively against each literal below, and the first
        // match returns.
        var function = GetFunction(json);

        if (function == "GerarRequestKey")
        {
            return WebSocketResponse.Ok(rdiTefService.GerarRequestKey());
        }

        if (function == "BuscarCnpj")
        {
            // The keys a branch needs are read inside that branch, so a missing key fails only for
            // functions that use it.
            int mteSeq = GetMteSeq(json);
            int mteSerie = GetMteSerie(json);
            return WebSocketResponse.Ok(rdiTefService.BuscarCnpj(mteSerie, mteSeq));
        }

        if (function == "BuscarCupom")
        {
            int mteSeq = GetMteSeq(json);
            int mteSerie = GetMteSerie(json);
            int rdiSeq = GetRdiSeq(json);
            return WebSocketResponse.Ok(rdiTefService.BuscarCupom(mteSerie, mteSeq, rdiSeq));
        }

        if (function == "BuscarRdiTef")
        {
            // The id is passed on as a nullable int, so a missing "rdiTefId" is not rejected here
            // and reaches the service as null.
            var rdiTefId = json.GetIntOrNull("rdiTefId");
            return WebSocketResponse.Ok(rdiTefService.BuscarRdiTef(rdiTefId));
        }

        if (function == "BuscarRdiTefPorMteRdi")
        {
            int mteSeq = GetMteSeq(json);
            int mteSerie = GetMteSerie(json);
            int rdiSeq = GetRdiSeq(json);
            return WebSocketResponse.Ok(rdiTefService.BuscarRdiTefPorMteRdi(mteSeq, mteSerie, rdiSeq));
        }

        if (function == "SalvarPagamento")
        {
            // None of these four fields is required here; absent ones reach the service as null.
            var opcao = json.GetStringOrNull("opcao");
            var receipt = json.GetStringOrNull("receipt");
            var linxResponseElement = json.GetObjectOrNull("linxResponse");
            var numeroCupomCancelamento = json.GetStringOrNull("numeroCupomCancelamento");
            return WebSocketResponse.Ok(rdiTefService.InsertRecebimentoTEF(opcao, receipt, linxResponseElement, numeroCupomCancelamento));
        }

        if (function == "CancelarPagamento")
        {
            var rdiTefId = json.GetIntOrNull("rdiTefId");
            rdiTefService.CancelarPagamento(rdiTefId);
            // Cancelling returns a fixed confirmation text rather than data from the service.
            return WebSocketResponse.Ok(Resource.PaymentCancelled);
        }

        if (function == "VerificarFechamentoCaixaRecepcao")
        {
            int mteSeq = GetMteSeq(json);
            int mteSerie = GetMteSerie(json);
            return WebSocketResponse.Ok(rdiTefService.VerificarFechamentoCaixaRecepcao(mteSerie, mteSeq));
        }

        // A name that matches no branch, including one that differs only in case, throws.
        throw new FunctionNotFoundException(function);
    }
}
