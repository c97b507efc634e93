/*
 * Serializes an object to JSON and strips properties and array items that hold default values.
 * Objects and arrays are rebuilt recursively, and IsEmptyOrDefault decides which children to drop.
 * Containers that become empty after pruning are dropped by their parent as well.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    internal static class JsonHelper
    {
        internal static string SerializeToMinimalJson(object obj)
        {
            return RemoveEmptyChildren(JToken.FromObject(obj)).ToString();
        }

        /// <summary>
        /// Scalars come back unchanged. For example, {"a":{"b":""},"c":0,"d":1} becomes {"d":1}:
        /// "b" is removed, which leaves "a" empty so it goes too, and the integer 0 in "c" is
        /// dropped. The top-level token itself is never dropped, so an all-empty object serializes
        /// as {}.
        /// </summary>
        internal static JToken RemoveEmptyChildren(this JToken token)
        {
            if (token.Type == JTokenType.Object)
            {
                var copy = new JObject();
                foreach (var prop in token.Children<JProperty>())
                {
                    var child = prop.Value;
                    if (child.HasValues)
                    {
                        child = RemoveEmptyChildren(child);
                    }
                    if (!child.IsEmptyOrDefault())
                    {
                        copy.Add(prop.Name, child);
                    }
                }
                return copy;
            }
            else if (token.Type == JTokenType.Array)
            {
                var copy = new JArray();
                foreach (var item in token.Children())
                {
                    var child = item;
                    if (child.HasValues)
                    {
                        child = RemoveEmptyChildren(child);
                    }
                    if (!child.IsEmptyOrDefault())
                    {
                        copy.Add(child);
                    }
                }
                return copy;
            }
            return token;
        }

        internal static bool IsEmptyOrDefault(this JToken token)
        {
            // Float zeros count as present, so {"x":0.0} keeps x even though integer 0 is removed.
            if (token.Type == JTokenType.Float && token.Value<double?>() == 0.0)
            {
                return false;
            }
            // Empty arrays and objects, empty strings, false, integer zero and null all count as
            // empty.
            return token.Type == JTokenType.Array && !token.HasValues ||
                   token.Type == JTokenType.Object && !token.HasValues ||
                   token.Type == JTokenType.String && token.ToString() == string.Empty ||
                   token.Type == JTokenType.Boolean && !token.Value<bool>() ||
                   token.Type == JTokenType.Integer && token.Value<long>() == 0 ||
                   token.Type == JTokenType.Float && token.Value<double>() == 0.0 ||
                   token.Type == JTokenType.Null;
        }
    }
}
