/*
 * Holds an account number and an identifier as two settable strings, with no logic.
 */
using System.Runtime.Serialization.Json;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsMessage
{
    internal class SerializableCdsBankDetailsData
    {
        public string AccountNumber { get; set; }

        public string Identifier { get; set; }
    }
}
