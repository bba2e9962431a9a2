/*
 * Holds the Portuguese user-facing messages that the program writes to its log, its dialogs and
 * its WebSocket answers, all as compile-time constants. They come in two shapes. Those with {0},
 * {1} or {2} placeholders are meant for string.Format, as the tests do with ReceiptPrintFailed.
 * Those ending in a colon and a space have a value appended to them, as in UnauthorizedApp
 * followed by the rejected appguid. The tests compare answers against these constants, so changing
 * a wording changes both the production text and what the tests expect.
 */
namespace CardPaymentServiceApp {
    public static class Resource {
        public const string AuthTokenExpired = "Token de autenticação expirado: ";
        public const string AuthTokenMissing = "Token de autenticação não informado.";
        public const string AuthTokenNotFound = "Token de autenticação não encontrado: ";
        public const string AwaitingConnection = "Aguardando conexões em {0}";
        public const string CancelledOperation = "Operação cancelada pelo operador.";
        public const string ConfigFileNotFound = "Arquivo de configurações não encontrado: {0}";
        public const string EmpresaNotFound = "Empresa não encontrada para o movimento de tesouraria informado.";
        public const string ErrorCheckingForTable = "Erro ao verificar a existência da tabela {0}.";
        public const string ErrorGeneratingIdOfType = "Erro ao gerar o identificador do tipo {0}.";
        public const string ErrorSavingDatabaseChanges = "Erro ao salvar as alterações no banco de dados.";
        public const string FunctionNotFound = "Função não encontrada: ";
        public const string InvalidAuthToken = "Token de autenticação inválido: ";
        /// <summary>
        /// States the full TCP port range, 1 to 65535, that the WebSocketPort setting must fall
        /// within.
        /// </summary>
        public const string InvalidPort = "A porta do WebSocket informada nas configurações é inválida. Informe um valor entre 1 e 65535.";
        public const string MessageReceived = "Mensagem recebida:";
        public const string PaymentCancelled = "Pagamento cancelado.";
        public const string PaymentServiceIdMissing = "Serviço de pagamento não informado.";
        public const string PaymentServiceNotSupported = "Serviço de pagamento não suportado: ";
        public const string Processing = "Processando...";
        /// <summary>
        /// Formatted with three values in order: {0} is the série, {1} the sequência and {2} the
        /// item.
        /// </summary>
        public const string RecebimentoNotFound = "Recebimento não encontrado (série {0}, sequência {1}, item {2}).";
        public const string RecebimentoTefNotFound = "Recebimento TEF não encontrado: {0}";
        public const string ReceiptEmptyOrNotReceived = "O cupom não foi recebido ou está vazio.";
        public const string ReceiptNotFound = "Cupom não encontrado.";
        /// <summary>
        /// The tests format this with an empty string and check only the start of the answer, so
        /// the text before {0} must stay a fixed prefix.
        /// </summary>
        public const string ReceiptPrintFailed = "Falha ao imprimir o cupom: {0}";
        public const string ReceiptPrintedOk = "Cupom impresso com sucesso.";
        public const string ReceiptTef = "Cupom TEF";
        public const string Returning = "Retornando:";
        public const string SaveReceiptPdf = "Salvar cupom em PDF";
        public const string ServerStarted = "Servidor iniciado.";
        public const string ServerStopped = "Servidor parado.";
        public const string ServerStopping = "Parando o servidor...";
        public const string ServiceNotSpecified = "Serviço não especificado na requisição.";
        public const string SettingsPath = "Arquivo de configurações";
        public const string TefLinxException = "Erro na comunicação com o D-TEF Linx: ";
        public const string TefLinxGenericError = "O D-TEF Linx retornou o código de erro: ";
        public const string TransactionTypeNotSupported = "Tipo de transação não suportado: ";
        public const string UnauthorizedApp = "Aplicação não autorizada: ";
        /// <summary>
        /// Ends in a space so the returned code can be appended directly.
        /// </summary>
        public const string UnauthorizedTransaction = "Transação não autorizada. Código retornado: ";
        public const string Warning = "Aviso";
    }
}
