using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.Client.TorroVik.QueryInventory
{
    /// <summary>
    /// The consignment a CCS-UK inventory query is made for (shed, location, air waybill prefix, master, house and split),
    /// as the query page, the query controller and the result presenter hand it on.
    /// </summary>
    public class ConsignmentReference
    {
        public ConsignmentReference()
        {
        }

        public ConsignmentReference(ResponseConsignment consignment)
        {
            ShedCode = consignment.ShedCode;
            Location = consignment.LocationIataCode;
            Prefix = consignment.AirWaybillPrefix;
            Master = consignment.AirWaybillMaster;
            House = consignment.AirWaybillHouse;
            Split = consignment.AirWaybillSplitReference;
        }

        public string ShedCode { get; set; }
        public string Location { get; set; }
        public string Prefix { get; set; }
        public string Master { get; set; }
        public string House { get; set; }
        public string Split { get; set; }

        /// <summary>The inventory reference of the consignment, as the responses in the result list show it.</summary>
        public string InventoryReference
        {
            get
            {
                return new ResponseConsignment
                           {
                               ShedCode = ShedCode,
                               LocationIataCode = Location,
                               AirWaybillPrefix = Prefix,
                               AirWaybillMaster = Master,
                               AirWaybillHouse = House,
                               AirWaybillSplitReference = Split
                           }.InventoryReference;
            }
        }

        public InventoryQuery CreateInventoryQuery()
        {
            return new InventoryQuery
                       {
                           ShedCode = ShedCode,
                           LocationIataCode = Location,
                           AirWaybillPrefix = Prefix,
                           AirWaybillMaster = Master,
                           AirWaybillHouse = House,
                           AirWaybillSplitReference = Split
                       };
        }

        /// <summary>
        /// Checks each qualifier against the rule the inventory query holds for it; prefix and master are needed.
        /// </summary>
        /// <param name="errors">The qualifiers that failed, one a line.</param>
        public bool IsValid(out StringBuilder errors)
        {
            errors = new StringBuilder();
            Check(errors, "Prefix", Prefix, "^([A-Za-z]{3}|[0-9]{3})$", true);
            Check(errors, "Master", Master, "^[0-9]{8}$", true);
            Check(errors, "House", House, "^[A-Za-z0-9]{8}$", false);
            Check(errors, "Split", Split, "^[0-9]{2}$", false);
            Check(errors, "Shed", ShedCode, "^[A-Za-z0-9]{3}$", false);
            Check(errors, "Location", Location, "^[A-Za-z]{3}$", false);
            return errors.Length == 0;
        }

        private static void Check(StringBuilder errors, string name, string value, string rule, bool required)
        {
            if (string.IsNullOrEmpty(value))
            {
                if (required)
                    errors.AppendLine(name + " is required.");
                return;
            }

            if (!RegexLibrary.TestValid(rule, value))
                errors.AppendLine(name + " '" + value + "' is not valid.");
        }
    }
}
