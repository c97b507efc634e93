/*
 * Six uppercase GUID strings, H1 to H6, identify declaration regimes. Nothing here links them, so
 * each regime is matched on its own value.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public static class DeclarationRegime
    {
        public const string H1 = "032E58BF-904C-40FF-BD8C-A93F007F92F0";

        public const string H2 = "6FEB9818-BC1F-493F-BF63-A93F007FA231";

        public const string H3 = "A88D11C3-DE79-4358-A243-A93F007FB392";

        public const string H4 = "3C6DE0B5-621D-4744-BCC3-A93F007FC511";

        public const string H5 = "DB3A96D8-41C6-44AC-9C5B-A93F007FD6B5";

        public const string H6 = "22966038-D0A1-4BAB-9680-B4E7F6211F7A";
    }
}
