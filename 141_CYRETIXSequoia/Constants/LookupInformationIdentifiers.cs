/*
 * Holds the names that identify lookup information for the ICS Unlocation place pickers, container
 * codes, additional information codes and means of transport types. Each value normally mirrors
 * its field name without the trailing "Name".
 */
namespace CYRETIX.Sequoia.Client.Ics.Constants
{
    public class LookupInformationIdentifiers
    {
        public LookupInformationIdentifiers()
        {
        }

        internal static string IcsPlaceOfDeliveryUnlocationLookupInformationName = "IcsPlaceOfDeliveryUnlocationLookupInformation";
        internal static string IcsPlaceOfLoadingUnlocationLookupInformationName = "IcsPlaceOfLoadingUnlocationLookupInformation";
        internal static string IcsPlaceOfUnloadingUnlocationLookupInformationName = "IcsPlaceOfUnloadingUnlocationLookupInformation";
        internal static string IcsPlaceOfAcceptanceUnlocationLookupInformationName = "IcsPlaceOfAcceptanceUnlocationLookupInformation";
        internal static string IcsHousePlaceOfAcceptanceUnlocationLookupInformationName = "IcsHousePlaceOfAcceptanceUnlocationLookupInformation";
        /// <summary>
        /// The value omits the "House" that appears in the field name.
        /// </summary>
        internal static string IcsHouseAdditionalInformationCodeLookupInformationName = "IcsAdditionalInformationCodeLookupInformation";
        internal static string IcsHousePlaceOfDeliveryUnlocationLookupInformationName = "IcsHousePlaceOfDeliveryUnlocationLookupInformation";
        internal static string IcsContainerSupplierTypeCodeLookupInformationName = "IcsContainerSupplierTypeCodeLookupInformation";
        internal static string IcsContainerSizeAndTypeIdentificationLookupInformationName = "IcsContainerSizeAndTypeIdentificationLookupInformation";
        internal static string IcsContainerPackedStatusLookupInformationName = "IcsContainerPackedStatusLookupInformation";
        /// <summary>
        /// The value reads "LookupCodeInformation", not the "LookupInformation" pattern the field
        /// name follows.
        /// </summary>
        internal static string IcsTypeOfMeansOfTransportLookupInformationName = "IcsTypeOfMeansOfTransportLookupCodeInformation";
    }
}
