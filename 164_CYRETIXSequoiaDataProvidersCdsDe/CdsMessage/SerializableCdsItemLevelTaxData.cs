/*
 * Pairs an integer item number with its list of SerializableCdsMessageDutyVatData entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsMessage
{
    internal class SerializableCdsItemLevelTaxData
    {
        public int ItemNumber { get; set; }

        public IList<SerializableCdsMessageDutyVatData> DutyVat { get; set; }
    }
}
