/*
 * Issues and checks the authentication tokens that requests carry. GenerateToken stores a new
 * active token row through the inherited Insert and Commit, and ValidateToken looks that row up
 * and enforces the token's lifetime.
 */
using CardPaymentServiceApp.Data;
using CardPaymentServiceApp.Exceptions;
using CardPaymentServiceApp.Model;

namespace CardPaymentServiceApp.Service
{
    public class AuthService : DatabaseService<TokenAutenticacao>
    {
        // A única aplicação atendida por este serviço (entre chaves: o Logger oculta GUIDs entre chaves)
        public const string AppGuid = "{7C1E5A3B-2F4D-4E8A-9B6C-0D3F2A1E5B7C}";

        public const int TokenLifetimeHours = 12;

        public const char StatusAtivo = 'A';

        public string GenerateToken(string? username, string? appguid)
        {
            // The comparison ignores case, so a lowercase AppGuid is accepted; a null appguid
            // fails and is reported as an empty string.
            if (!string.Equals(appguid, AppGuid, StringComparison.OrdinalIgnoreCase))
                throw new UnauthorizedAppException(appguid ?? "");

            var token = new TokenAutenticacao
            {
                Guid = System.Guid.NewGuid().ToString("B").ToUpper(),
                Login = username,
                DataHora = DateTime.Now,
                App = AppGuid,
                Status = StatusAtivo
            };
            Insert(token);
            Commit();

            return token.Guid;
        }

        public void ValidateToken(string token)
        {
            if (!System.Guid.TryParse(token, out _))
                throw new InvalidAuthTokenException(token);

            var row = db.TokensAutenticacao.FirstOrDefault(grw => grw.Guid == token)
                ?? throw new AuthTokenNotFoundException(token);

            // A token expires once it is older than TokenLifetimeHours: one stored at 08:00 still
            // passes at exactly 20:00 and fails just after.
            if (row.DataHora < DateTime.Now.AddHours(-TokenLifetimeHours))
                throw new AuthTokenExpiredException(token);
        }
    }
}
