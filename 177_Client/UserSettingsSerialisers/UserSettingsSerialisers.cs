/*
 * Turns settings values into Base64 text holding DataContractSerializer XML, and back again. A
 * null value becomes an empty string, which Deserialise decodes to zero bytes and maps to
 * default(T), so null round-trips.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Client.Infrastructure.UserSettingsSerialisers
{
    public class BinaryUserSettingSerialiser : IUserSettingSerialiser
    {
        public bool CanSerialise(Type type)
        {
            return true;
        }

        public T Deserialise<T>(string serialisedValue)
        {
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(serialisedValue)))
            {
                if (ms.Length == 0)
                    return default(T);

                return (T)new DataContractSerializer(typeof(T)).ReadObject(ms);
            }
        }

        public string Serialise(object deserialisedValue)
        {
            if (deserialisedValue == null)
                return string.Empty;

            using (MemoryStream ms = new MemoryStream())
            {
                // The runtime type, not the declared one, is what gets serialised, so the XML
                // describes the concrete type.
                new DataContractSerializer(deserialisedValue.GetType()).WriteObject(ms, deserialisedValue);
                return Convert.ToBase64String(ms.ToArray());
            }
        }
    }
}
