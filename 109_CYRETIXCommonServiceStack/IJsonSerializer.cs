/*
 * Contract for turning objects into JSON text and back again.
 */
namespace CYRETIX.Common.ServiceStack
{
    public interface IJsonSerializer
    {
        string JsonSerialize(object obj);
        T JsonDeserialize<T>(string json);
    }
}
