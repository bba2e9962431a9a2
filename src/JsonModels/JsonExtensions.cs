/*
 * Extension methods that read one named property of a JSON object as a typed value, returning null
 * when the property is absent or holds the wrong kind of value. Each JsonDocument overload
 * forwards to the JsonElement overload on the root element. The int and double readers also accept
 * numbers written as JSON strings. TryGetProperty throws InvalidOperationException when the
 * element itself is not an object, so callers must pass an object element.
 */
using System.Text.Json;

namespace CardPaymentServiceApp.JsonModels
{
    public static class JsonExtensions
    {
        public static JsonElement? GetObjectOrNull(this JsonDocument json, string property)
        {
            return GetObjectOrNull(json.RootElement, property);
        }

        public static JsonElement? GetObjectOrNull(this JsonElement e, string property)
        {
            if (!e.TryGetProperty(property, out JsonElement element))
            {
                return null;
            }

            // A JSON null, array or scalar under this name yields null, just as a missing name
            // does.
            if (element.ValueKind != JsonValueKind.Object)
            {
                return null;
            }

            return element;
        }

        public static string? GetStringOrNull(this JsonDocument json, string property)
        {
            return GetStringOrNull(json.RootElement, property);
        }

        public static string? GetStringOrNull(this JsonElement e, string property)
        {
            if (!e.TryGetProperty(property, out JsonElement element))
            {
                return null;
            }

            // Only a JSON string is returned; a number such as 5 gives null rather than "5".
            if (element.ValueKind != JsonValueKind.String)
            {
                return null;
            }

            return element.GetString();
        }

        public static int? GetIntOrNull(this JsonDocument json, string property)
        {
            return GetIntOrNull(json.RootElement, property);
        }

        public static int? GetIntOrNull(this JsonElement e, string property)
        {
            if (!e.TryGetProperty(property, out JsonElement element))
            {
                return null;
            }

            if (element.ValueKind == JsonValueKind.Number)
            {
                // TryGetInt32 fails for fractional or out-of-range numbers, so 2.5 or 3000000000
                // give null instead of throwing.
                return element.TryGetInt32(out int valueNumber) ? valueNumber : null;
            }
            else if (element.ValueKind == JsonValueKind.String)
            {
                string? valueString = element.GetString();

                // int.TryParse with default settings accepts "42" and " 42 " but rejects "4.0",
                // which then falls through to null.
                if (int.TryParse(valueString, out int valueInt))
                {
                    return valueInt;
                }
            }

            return null;
        }

        public static int[]? GetIntArrayOrNull(this JsonDocument json, string property)
        {
            return GetIntArrayOrNull(json.RootElement, property);
        }

        public static int[]? GetIntArrayOrNull(this JsonElement e, string property)
        {
            if (!e.TryGetProperty(property, out JsonElement element))
            {
                return null;
            }

            // An empty array gives an empty int[], not null. Any item that is not an integer
            // within Int32 range makes GetInt32 throw, so null comes back only when the property
            // is missing or is not an array.
            if (element.ValueKind == JsonValueKind.Array)
            {
                List<int> values = new();

                foreach (JsonElement arrayItem in element.EnumerateArray())
                {
                    values.Add(arrayItem.GetInt32());
                }

                return values.ToArray();
            }

            return null;
        }

        public static double? GetDoubleOrNull(this JsonDocument json, string property)
        {
            return GetDoubleOrNull(json.RootElement, property);
        }

        public static double? GetDoubleOrNull(this JsonElement e, string property)
        {
            if (!e.TryGetProperty(property, out JsonElement element))
            {
                return null;
            }

            if (element.ValueKind == JsonValueKind.Number)
            {
                return element.GetDouble();
            }
            else if (element.ValueKind == JsonValueKind.String)
            {
                string? valueString = element.GetString();

                // double.TryParse uses the current culture, so whether "1.5" or "1,5" parses
                // depends on the machine's settings.
                if (double.TryParse(valueString, out double valueDouble))
                {
                    return valueDouble;
                }
            }

            return null;
        }

        public static DateTime? GetDateTimeOrNull(this JsonDocument json, string property)
        {
            return GetDateTimeOrNull(json.RootElement, property);
        }

        public static DateTime? GetDateTimeOrNull(this JsonElement e, string property)
        {
            if (!e.TryGetProperty(property, out JsonElement element))
            {
                return null;
            }

            if (element.ValueKind != JsonValueKind.String)
            {
                return null;
            }

            // TryGetDateTime accepts ISO 8601 text such as "2020-01-31T10:00:00"; any other string
            // gives null.
            return element.TryGetDateTime(out DateTime value) ? value : null;
        }
    }
}
