/*
 * Shows the DateOfEntry of a Removal's last response in the short general "g" pattern. It is empty
 * when there is no response or no date.
 */
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters
{
    public class RemovalDateTimeDataConverter : BaseTitleConverter<Removal>
    {
        protected override string Format(Removal pValue)
        {
            if (pValue.IsNullEntity)
            {
                return string.Empty;
            }

            // This takes the last response in the collection's order, with no sort by time.
            var lastResponse = pValue.RemovalResponses
                .Select(response => response).LastOrDefault();

            if (lastResponse.IsBusinessObjectNull() || lastResponse.DateOfEntry == null)
            {
                return string.Empty;
            }

            return lastResponse.DateOfEntry.Value.ToString("g");
        }
    }
}
