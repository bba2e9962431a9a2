/*
 * Exception whose message names the unsupported service id, or uses a separate missing-id message
 * when serviceId is null.
 */
namespace CardPaymentServiceApp.Exceptions {
    public class PaymentServiceNotSupportedException: Exception {
        public PaymentServiceNotSupportedException(string? serviceId) :
            base(serviceId != null ? Resource.PaymentServiceNotSupported + serviceId : Resource.PaymentServiceIdMissing) { }
    }
}
