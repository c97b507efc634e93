namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	/// <summary>
	///     Helios Message Types
	/// </summary>
	public enum HeliosMessageType
	{
		// the names the MPE (243, 249) sets and routes on
		CDS = Cds, NCTS = Ncts, CTC = Ctc, CCSUK = Ccsuk, Exports = Export, HeliosGuaranteedMessageDeliveryServiceRequest = HeliosGuaranteedDelivery,
		// the names the export MPE (122) sends its messages and its fetch of an unread export notification under
		CspExport = Export, GetMessageByType = Export,
		CdsRequest = Cds,
		OfflineImportDeclaration = HeliosGuaranteedDelivery, // the reply keeps the type, and 243 hands it to the guaranteed delivery handler of its action
		CUSTOMS_GOODS_EXPORT_MOVEMET = 9, // 243 routes it with CDS
		NotSet = 0,		Cds  = 1,		Ncts = 2,		Ccsuk = 3,		HeliosGuaranteedDelivery = 4,		Export = 5, Ctc = 6, SafetyAndSecurity = 7,	    ImportControlSystem = 8
	}
}
