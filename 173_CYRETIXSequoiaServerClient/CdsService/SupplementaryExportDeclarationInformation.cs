namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    using CYRETIX.Sequoia.Common.Domain.Events;

    /// <summary>
    /// Identifies a supplementary export declaration by entity identifier, UCR and clearance
    /// reference, plus two boolean flags.
    /// </summary>
    public class SupplementaryExportDeclarationInformation
    {
        public IEntityIdentifier DeclarationIdentifier { get; set; }

        public string DeclarationUcr { get; set; }

        public string ClearanceReference { get; set; }

        public bool IsC21 { get; set; }

        public bool IsSimplified { get; set; }
    }
}
