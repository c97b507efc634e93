/*
 * Six lowercase GUID strings identify the created and printed states of master, house and combined
 * master-house air waybills. Most other status classes use uppercase GUIDs, and an ordinal string
 * comparison is case-sensitive.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public static class AirWaybillStatus
    {
        public const string MasterAirWaybillCreated = "3cb003bc-7fc9-498a-9794-a57000bfe3e3";

        public const string MasterAirWaybillPrinted = "8ace93f1-4d29-4f78-989b-a57000c08268";

        public const string HouseAirWaybillCreated = "830d9e4e-829c-47c6-bd1a-a57000c08ef8";

        public const string HouseAirWaybillPrinted = "b23b1dab-3243-464d-a0c0-a57000c09d19";

        public const string MasterHouseAirWaybillCreated = "85c7d3a4-b84b-4711-af5e-7ba5e7423b33";
        
        public const string MasterHouseAirWaybillPrinted = "6427b148-79b3-4d3f-a0b1-db874cb55611";
    }
}
