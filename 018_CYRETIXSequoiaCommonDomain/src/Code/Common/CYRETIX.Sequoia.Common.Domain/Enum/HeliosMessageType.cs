namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	/// <summary>
	///     Helios Message Types
	/// </summary>
	public enum HeliosMessageType
	{
		NotSet = 0,		Cds  = 1,		Ncts = 2,		Ccsuk = 3,		HeliosGuaranteedDelivery = 4,		Export = 5, Ctc = 6, SafetyAndSecurity = 7,	    ImportControlSystem = 8
	}
}
