/*
 * Holds the URI key that names the DevExpress query translator.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.Constants
{
    public static class QueryTranslatorConstants
    {
        public const string DevExpressQueryTranslator = "queryTranslatter://devexpressTranslater";
    }
}
