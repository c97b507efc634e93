/*
 * Serializes an object to JSON with empty and default values stripped at every depth.
 * RemoveEmptyChildren rebuilds objects and arrays into new containers. It recurses first, so
 * containers emptied by the pass are then dropped by IsEmptyOrDefault. The root token itself is
 * never dropped, so an object whose members are all default serializes as {}.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CYRETIX.Sequoia.Service.Common.JsonHelper
{
    public static class JsonHelper
    {
        public static string SerializeToMinimalJson(object obj)
        {
            return JToken.FromObject(obj).RemoveEmptyChildren().ToString();
        }

        private static JToken RemoveEmptyChildren(this JToken token)
        {
            if (token.Type == JTokenType.Object)
            {
                JObject copy = new JObject();
                foreach (JProperty prop in token.Children<JProperty>())
                {
                    JToken child = prop.Value;
                    // Recursion comes before the emptiness test. For {"c":{"d":""}}, the inner
                    // object becomes {} and then c itself is removed.
                    if (child.HasValues)
                    {
                        child = child.RemoveEmptyChildren();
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
                JArray copy = new JArray();
                foreach (JToken item in token.Children())
                {
                    JToken child = item;
                    // Array items are filtered too, so [0, 1, null] becomes [1], which shifts the
                    // positions of the remaining items.
                    if (child.HasValues)
                    {
                        child = child.RemoveEmptyChildren();
                    }
                    if (!child.IsEmptyOrDefault())
                    {
                        copy.Add(child);
                    }
                }
                return copy;
            }
            else
            {
                return token;
            }
        }

        /// <summary>
        /// False, zero and empty strings count as empty, so such values vanish from the output and
        /// readers must treat a missing property as its default.
        /// </summary>
        private static bool IsEmptyOrDefault(this JToken token)
        {
            return (token.Type == JTokenType.Array && !token.HasValues) ||
                   (token.Type == JTokenType.Object && !token.HasValues) ||
                   (token.Type == JTokenType.String && (string)token == string.Empty) ||
                   (token.Type == JTokenType.Boolean && (bool)token == false) ||
                   (token.Type == JTokenType.Integer && (long)token == 0) ||
                   (token.Type == JTokenType.Float && (double)token == 0.0) ||
                   (token.Type == JTokenType.Null);
        }
    }
}
