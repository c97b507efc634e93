// Written for the build: the FWB SRI (shipment reference information) line that 186's FwbSriPopulator fills and no file of the first commit holds.
using System;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    [Serializable]
    public class ShipmentReferenceInformationSegment
    {
        public string ReferenceNumber { get; set; }
        public string SupplementoryShipmentInformation1 { get; set; }
        public string SupplementoryShipmentInformation2 { get; set; }

        internal void BuildSegment(StringBuilder message)
        {
            if (string.IsNullOrEmpty(ReferenceNumber) && string.IsNullOrEmpty(SupplementoryShipmentInformation1) &&
                string.IsNullOrEmpty(SupplementoryShipmentInformation2))
            {
                return;
            }

            message.Append("SRI");
            message.Append("/");
            message.Append(ReferenceNumber);
            message.Append("/");
            message.Append(SupplementoryShipmentInformation1);
            message.Append("/");
            message.Append(SupplementoryShipmentInformation2);
            message.Append(Environment.NewLine);
        }
    }
}
