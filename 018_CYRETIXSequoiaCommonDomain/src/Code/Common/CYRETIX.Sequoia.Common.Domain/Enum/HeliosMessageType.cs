namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	/// <summary>
	///     Helios Message Types
	/// </summary>
	public enum HeliosMessageType
	{
		// the names the MPE (243, 249) sets and routes on
		CDS = Cds, NCTS = Ncts, CTC = Ctc, CCSUK = Ccsuk, Exports = Export, HeliosGuaranteedMessageDeliveryServiceRequest = HeliosGuaranteedDelivery,
		NotSet = 0,		Cds  = 1,		Ncts = 2,		Ccsuk = 3,		HeliosGuaranteedDelivery = 4,		Export = 5, Ctc = 6, SafetyAndSecurity = 7,	    ImportControlSystem = 8
	}
}
