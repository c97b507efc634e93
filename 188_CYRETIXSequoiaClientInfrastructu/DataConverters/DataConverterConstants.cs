/*
 * Shared caption patterns: "code [name]" and the three-part "a [b, c]" form.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters {

    internal static class DataConverterConstants {
        internal static string CaptionDisplayFormat = "{0} [{1}]";
        internal static string TwoPartCaptionDisplayFormat = "{0} [{1}, {2}]";
    }
}
