/*
 * Holds the process URI string for the guaranteed delivery service used with Fsd.
 */
namespace CYRETIX.Sequoia.Mpe.Helios.Constants
{
	public static class MpeHeliosConstants{
		
		public const string HeliosGuaranteedMessageDeliveryServiceForFsdUri = "process://heliosGuaranteedMessageDeliveryServiceForFsd";
	}
}
