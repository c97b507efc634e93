/*
 * Holds a tax status code and its description as two settable strings.
 */
using System.Runtime.Serialization.Json;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsMessage
{
    internal class SerializableCdsTaxStatusData
    {
        public string TaxStatusCode { get; set; }

        public string TaxStatusDescription { get; set; }
    }
}
