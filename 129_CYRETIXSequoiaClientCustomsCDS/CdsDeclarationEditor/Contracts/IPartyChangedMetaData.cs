namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Client.Customs.CDS.Enum;

    /// <summary>
    /// Provides a contract for a structure to hold information about offline export parties when a party changed event
    /// is thrown.
    /// This interface will be passed to all ICdsPartyChangedBehaviour instances.
    /// </summary>
    public interface IPartyChangedMetaData
    {
        CdsDeclarationPartyType PartyTypeChanged { get; set; }

        IDictionary<string, object> DeclarationDefaults { get; set; }
    }
}
