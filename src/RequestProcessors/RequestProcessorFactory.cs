/*
 * Picks the processor for a request from its "service" field and returns a fresh instance for each
 * request. The match is an exact string comparison against each processor's ProcessorId.
 */
using System.Text.Json;
using CardPaymentServiceApp.Exceptions;
using CardPaymentServiceApp.JsonModels;

namespace CardPaymentServiceApp.RequestProcessors;

public static class RequestProcessorFactory
{
    public static IRequestProcessor CreateRequestProcessor(JsonDocument json)
    {
        // A missing field throws ServiceNotSpecifiedException, while an unknown value such as
        // "tef" throws PaymentServiceNotSupportedException.
        var paymentService = json.GetStringOrNull("service") ?? throw new ServiceNotSpecifiedException();
        return paymentService switch
        {
            AuthProcessor.ProcessorId => new AuthProcessor(),
            TefLinxDllProcessor.ProcessorId => new TefLinxDllProcessor(),
            TefLinxWebCheckoutProcessor.ProcessorId => new TefLinxWebCheckoutProcessor(),
            ImpressaoCupomProcessor.ProcessorId => new ImpressaoCupomProcessor(),
            _ => throw new PaymentServiceNotSupportedException(paymentService),
        };
    }
}
