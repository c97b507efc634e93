/*
 * GUID strings for the four FwbStatus values: not sent, sent, sent with errors and acknowledged.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public static class FwbStatus
    {
        public const string NotSent = "1200ECAC-9C8A-464B-A05C-A56200E531F7";

        public const string Sent = "5064AC70-F7DE-44EF-A1CC-A56200E547D3";

        public const string SentWithErrors = "D18DC4F1-FEFD-4498-AACA-EF61A9389386";

        public const string Acknowledged = "DF77EA02-21E7-4F7E-9845-1F7577AE8CAE";
    }
}
