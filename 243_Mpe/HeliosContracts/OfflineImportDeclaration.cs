using System;

namespace CYRETIX.Sequoia.Mpe.Helios.HeliosContracts
{
    /// <summary>
    /// The contract of OfflineImportDeclaration message to deliver to Helios simple SQL queue
    /// </summary>
    public class OfflineImportDeclarationPayloadWrapper
    {
        public HeliosOfflineImportDeclaration OfflineImportDeclaration { get; set; }
    }

	/// <summary>
	/// Metadata of OfflineImportDeclaration message to deliver to Helios simple SQL queue
	/// </summary>
	public class HeliosOfflineImportDeclaration
	{
		public string AuthorisedTraderEori { get; set; }
		public string WarehouseSiteIdentifier { get; set; }
		public string DeclarationType { get; set; }
		public string DeclarationUcr { get; set; }
		public string LocalReferenceNumber { get; set; }
		public string WarehouseAuthorisation { get; set; }
		public DateTime AcceptanceDate { get; set; }
		public string CustomsProcedure { get; set; }
		public string MovementReferenceNumber { get; set; }
		public string AgentBranchReference { get; set; }
	}


    /// <summary>
    /// The contract for 'declaration lrn' message to deliver to Helios simple SQL queue and is part of the response
    /// from Helios to CDS
    /// </summary>
    public class SendResultNotification
    {
        public string LocalReferenceNumber { get; set; }
        public string MessageIdentifier { get; set; }
        public int? DeclarationStatus { get; set; }
        public int? ArrivalStatus { get; set; }
    }

    /// <summary>
    /// The contract for 'error' message to deliver to Helios simple SQL queue and is part of the response
    /// from Helios to CDS
    /// </summary>
    public class NotificationMessage
    {
        public string EventName { get; set; }
        public string Message { get; set; }
        public DateTime Timestamp { get; set; }
    }
}
