using System.Diagnostics.CodeAnalysis;

namespace CYRETIX.Sequoia.Client.Interface.PartyControl
{
    /// <summary>
    /// A class to specify the arguments for the party lookup.
    /// </summary>
    public class PartyLookupArgs
    {
        /// <summary>
        /// Gets or sets the text to use to filter the party.
        /// </summary>
        public string FilterText { get; set; }

        /// <summary>
        /// Gets or sets the existing party view object.
        /// </summary>
        public IPartyViewObject PartyViewObject { get; set; }

        /// <summary>
        /// Gets or sets the flag to specify whether search for consignor is by manual lookup or not.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            System.DiagnosticIdConstants.FxCopMsDn,
            System.DiagnosticIdConstants.CA2227_collection_properties_should_be_read_only,
            Justification = System.DiagnosticIdConstants.PocoDataTransferObject)]
        public bool IsManualLookup { get; set; }
    }
}
