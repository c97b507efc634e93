/*
 * Holds a first and a second deferment value as two independent settable strings, with no logic.
 */
using System.Runtime.Serialization.Json;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsMessage
{
    internal class SerializableCdsDefermentDetails
    {
        public string FirstDeferment { get; set; }

        public string SecondDeferment { get; set; }
    }
}
