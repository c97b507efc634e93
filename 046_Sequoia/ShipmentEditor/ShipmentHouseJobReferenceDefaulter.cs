/*
 * Fills an empty House reference on house air waybill shipments from the reference of their single
 * job header, shaped to a configured length. The enterprise configuration is fetched through the
 * shipment service client on every call and must switch the defaulting on. Only lengths of 8 or 12
 * are handled; the reference is either cut down from the left or padded on the left.
 */
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Server.Client.Shipment;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public class ShipmentHouseJobReferenceDefaulter
    {
        private readonly IShipmentServiceClient m_ShipmentServiceClient;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public ShipmentHouseJobReferenceDefaulter(IShipmentServiceClient shipmentServiceClient)
        {
            m_ShipmentServiceClient = shipmentServiceClient;
        }

        public void DefaultShipmentHouseFromJobReference(Shipment shipment)
        {
            // Only back-to-back and plain house air waybill categories qualify.
            if(ShipmentCategoryDataRow.BackToBackHouseAirwayBill(shipment.PersistenceManager) != shipment.ShipmentCategory && ShipmentCategoryDataRow.HouseAirwayBill(shipment.PersistenceManager) != shipment.ShipmentCategory) return;
            // An existing House is never overwritten, and with zero or several job headers there
            // is no single reference to use.
            if(!string.IsNullOrEmpty(shipment.House) || shipment.JobHeaders.Count != 1) return;
            var configuration = m_ShipmentServiceClient.GetEnterpriseConfiguration();
            if (configuration== null || !configuration.DefaultJobReferenceAsHouseReference) return;
            // When formatting fails, House is set to an empty string.
            shipment.House = FormatJobReferenceBasedOnConfiguration(shipment.JobHeaders[0].JobReference,configuration);
        }

        private string FormatJobReferenceBasedOnConfiguration(string jobReference, IShipmentEnterpriseConfiguration configuration)
        {
            // Any other configured length is logged and gives an empty string.
            if(configuration.LengthOfJobReference == 8) return FormatJobReference(8, jobReference, configuration.PaddingCharacter);
            if (configuration.LengthOfJobReference == 12) return FormatJobReference(12, jobReference, configuration.PaddingCharacter);
            Logger.Debug(x => x.Message("Length of job reference was not valid. Unable to default the shipment House from the job reference for job "));
            return string.Empty;
        }

        /// <summary>
        /// Example with length 8: "123456789012" keeps its last eight characters, "56789012".
        /// "4567" with padding "0" becomes "00004567".
        /// </summary>
        private string FormatJobReference(int jobReferenceLength, string jobReference, string paddingCharacter)
        {
            if (jobReference.Length == jobReferenceLength)
            {
                return jobReference;
            }
            else if (jobReference.Length > jobReferenceLength)
            {
                return jobReference.Substring(jobReference.Length - jobReferenceLength,jobReferenceLength);
            }
            else if (string.IsNullOrEmpty(paddingCharacter))
            {
                Logger.Debug(x => x.Message("Padding character is mandatory when padding job references which are less than 8 characters. Unable to pad job reference"));
                return string.Empty;
            }
            else
            {
                // Only the first character of the padding string is used.
                return jobReference.PadLeft(jobReferenceLength, paddingCharacter[0]);
            }
        }
    }
}
