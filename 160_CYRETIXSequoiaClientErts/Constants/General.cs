namespace CYRETIX.Sequoia.Client.Erts.Constants
{
	internal class General
	{
		/// <summary>
		/// The name of the rule that is has validated that the total number of pieces received doesnt exceed the total of the pieces received.
		/// </summary>
		internal const string PiecesReceivedMismatchValidationRuleName = "PiecesReceivedMismatch";
		internal const string MandatoryPiecesReceivedValidationRuleName = "MandatoryInventoryReceiptPiecesReceived";
		internal const string MandatoryWarehouseLocationValidationRuleName = "MandatoryInventoryReceiptWarehouseLocation";
		internal const string PiecesReceivedGreaterThanZeroValidationRuleName = "PiecesReceivedGreaterThanZeroValidationRuleName";
        internal const string WarehouseLocationNotValidForBadgeRuleName = "WarehouseLocationNotValidForBadgeRule";
        internal const string WarehouseLocationIsNotActiveRuleName = "WarehouseLocationIsNotActiveRule";

        internal const string ETypeShipmentDescriptionCode = "E";
        internal const string CTypeShipmentDescriptionCode = "C";

	}
}
