/*
 * Newtonsoft converter that reads JSON for a member declared as TInterface into the concrete
 * TType, or into a TType array when the token is an array. Writing is left to default
 * serialization.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService
{
    using Newtonsoft.Json;
    using System;

    public class JsonToInterfaceConverter<TInterface, TType> : JsonConverter where TType : TInterface
    {
        public override bool CanWrite => false;

        public override bool CanRead => true;

        public override bool CanConvert(Type objectType)
        {
            // Matches only the exact TInterface type, not subtypes or TType itself.
            return objectType == typeof(TInterface);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // The serializer does not reach this for writing while CanWrite is false. The throw
            // flags a direct call.
            throw new InvalidOperationException("Use default serialization.");
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // An array token yields a TType[]; any other token is read as a single TType and cast
            // to TInterface.
            if (reader.TokenType == JsonToken.StartArray)
            {
                return serializer.Deserialize<TType[]>(reader);
            }
            else
            {
                return (TInterface)serializer.Deserialize<TType>(reader);
            }
        }
    }
}
