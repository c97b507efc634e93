namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using Common.Domain.Enum;

    using Common.Domain.Events;

    /// <summary>
    /// Provides a contract for a structure to hold Crm party information.
    /// </summary>
    public interface ICrmAdditionalInformationSelectionInfo
    {
        IEntityIdentifier CrmAccountIdentifier { get; }

        string PartyType { get; }
    }
}
