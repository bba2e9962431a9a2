/*
 * Gives every model class a ToString built on System.Text.Json's JsonSerializer.
 */
using System.Text.Json;

namespace CardPaymentServiceApp.Model
{
    public class BaseModel
    {
        public override string ToString()
        {
            return JsonSerializer.Serialize(this);
        }
    }
}
