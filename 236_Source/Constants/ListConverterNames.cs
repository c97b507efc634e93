/*
 * Holds internal string keys, in listConverterService URI form, that identify list converters for
 * three account relationship fields.
 */
namespace CYRETIX.Sequoia.Client.Crm.Constants
{
    internal static class ListConverterNames
    {
        #region Constants

        /// <summary>
        /// All three values share the same scheme prefix and differ only in the field name that
        /// follows it.
        /// </summary>
        internal const string AccountRelationshipIncoTerm = "listConverterService://accountRelationshipIncoTerm";
        internal const string AccountRelationshipValuationMethod = "listConverterService://accountRelationshipValuationMethod";
        internal const string AccountRelationshipValuationAdjustment = "listConverterService://accountRelationshipValuationAdjustment";

        #endregion Constants
    }
}
