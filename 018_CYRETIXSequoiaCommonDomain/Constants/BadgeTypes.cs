/*
 * Holds the fixed GUID strings that identify badge types. They are kept as string constants, so
 * callers compare or store them as text rather than as Guid values.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class BadgeTypes
    {
        public const string Agent = "D21323B2-C3C7-4D00-B193-9A9D00FEEDF6";
        public const string Quanebex = "91FC61D4-AEA6-46E9-AEF3-9A9D00FFC62E";
        public const string Dep = "119FA6A4-4380-44E5-BA68-9A9D00FFD293";
        public const string AirlineFallback = "9282450E-5903-44FE-B7AD-9A9D00FFE264";
        public const string Warehouse = "E4CA4A89-9D52-493D-8F83-9A9D00FFFEC6";
        public const string Cfsp = "4111835A-0B59-493E-8BE7-9A9D01000CDE";
        public const string Ncts = "A6D06675-B2D5-48E3-AFF9-9A9D0100197B";
    }
}
