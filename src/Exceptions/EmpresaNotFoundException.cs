/*
 * Exception carrying the fixed resource message for a missing Empresa.
 */
namespace CardPaymentServiceApp.Exceptions {
    public class EmpresaNotFoundException: Exception {
        public EmpresaNotFoundException() :
            base(Resource.EmpresaNotFound) { }
    }
}
