/*
 * Four lowercase GUID strings for SDC codes. An ordinal string comparison with the uppercase form
 * of the same GUID fails, while Guid.Parse accepts both.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public static class SdcCodes
    {
        public const string TtotalConsignmentManifested = "2796bfa7-6909-4360-9f64-9ac700d34c62";

        public const string MconsignmentManifestedOnMultipleFlights = "c7118bf3-ca20-43bc-9701-9ac700d3c80d";

        public const string CcommunityStatus = "93da18d7-21ab-472a-aa13-9ac700d3e2c0";

        public const string EcommunityStatus = "1ff5ba53-3393-459d-826d-9ac700d3f31d";
    }
}
