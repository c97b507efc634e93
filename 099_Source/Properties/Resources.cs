// Written for the build: the messages that the customs warehousing service's removal processing records against a stock
// removal (Properties.Resources of the original; no .resx of it is in the commit). Texts written from the places that use them.
namespace CYRETIX.Sequoia.CustomsWarehousingService.Properties
{
    internal static class Resources
    {
        /// <summary>Recorded against removals whose grouping into a declaration failed.</summary>
        internal static string StockRemovalProcessorStockRemovalGroupingErrorMessage
        {
            get { return "The stock removals could not be grouped into a declaration."; }
        }

        /// <summary>Recorded against removals whose DUCR and DUCR part number combination has already been used.</summary>
        internal static string StockRemovalToCdsGroupDucrAndPartCombinationErrorMessage
        {
            get { return "The DUCR and DUCR part number combination has already been used."; }
        }

        /// <summary>Recorded when the internal CDS declaration types (ISD or IFD) of an out-of-warehouse declaration cannot be found.</summary>
        internal static string StockRemovalToCdsGroupCouldNotDetermineDeclrationType
        {
            get { return "Could not find the internal CDS declaration types (ISD or IFD) needed to complete an out-of-warehouse declaration."; }
        }

        /// <summary>Recorded when the badge of an out-of-warehouse declaration cannot be found.</summary>
        internal static string StockRemovalToCdsGroupCouldNotDetermineOutOfwarehousebadge
        {
            get { return "Could not find the badge to use for the out-of-warehouse declaration."; }
        }

        /// <summary>Note of an owner change event: {0} the original owner, {1} the new owner.</summary>
        internal static string CreateChangeOwnerEventOwnerChangedMessage
        {
            get { return "Owner changed from {0} to {1}."; }
        }

        /// <summary>Note of an owner change event: {0} the user who made it.</summary>
        internal static string CreateChangeOwnerEventModificationMadeByMessage
        {
            get { return "Modification made by {0}."; }
        }
    }
}
