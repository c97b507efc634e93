/*
 * Implements the JSON contract by forwarding to the ServiceStack.Text ToJson and FromJson
 * extension methods. The static constructor applies the ServiceStack licence before the class is
 * first used.
 */
using CYRETIX.Common.ServiceStack.Licensing;
using ServiceStack;
using ServiceStack.Text;

namespace CYRETIX.Common.ServiceStack
{
    public class JsonSerializer : IJsonSerializer
    {
        static JsonSerializer()
        {
            ServiceStackLicenseProvider.ApplyLicence();
        }

        public string JsonSerialize(object obj)
        {
            return obj.ToJson();
        }

        public T JsonDeserialize<T>(string json)
        {
            return json.FromJson<T>();
        }
    }
}
