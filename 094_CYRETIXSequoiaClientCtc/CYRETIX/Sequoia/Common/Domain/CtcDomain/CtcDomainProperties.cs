// Written for the build: the property-name constants that the CTC grid builders bind their columns to (no file of the first
// commit holds them); each constant is the name of the property of the row objects the grid shows.
namespace CYRETIX.Sequoia.Common.Domain.CtcDomain
{
    public static class CtcMovementProperties
    {
        public const string Type = "Type";
        public const string MovementReferenceNumber = "MovementReferenceNumber";
        public const string DeclarationUcr = "DeclarationUcr";
        public const string JobReference = "JobReference";
        public const string ShipmentReference = "ShipmentReference";
        public const string ConsolidationReference = "ConsolidationReference";
        public const string Packages = "Packages";
        public const string GrossWeight = "GrossWeight";
    }

    public static class CtcDeclarationProperties
    {
        public const string SupportingDocuments = "SupportingDocuments";
    }

    public static class CtcDeclarationOfficeOfTransitProperties
    {
        public const string ReferenceNumber = "ReferenceNumber";
        public const string EstimatedArrival = "EstimatedArrival";
    }

    public static class CtcDeclarationHouseProperties
    {
        public const string TraderReference = "TraderReference";
        public const string HouseItemsCount = "HouseItemsCount";
        public const string PotentialGuaranteeAmount = "PotentialGuaranteeAmount";
    }

    public static class CtcDeclarationHouseConsignmentProperties
    {
        public const string SequenceNumber = "SequenceNumber";
        public const string ConsignorDisplayValue = "ConsignorDisplayValue";
        public const string ConsigneeDisplayValue = "ConsigneeDisplayValue";
        public const string GrossMass = "GrossMass";
        public const string PackagesCount = "PackagesCount";
    }
}
