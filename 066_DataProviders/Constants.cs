/*
 * Holds the certificate serial number that tariff zip packages must be verified against.
 */
namespace CYRETIX.Sequoia.DataProviders.CustomsTariff
{
	internal class Constants
	{
		internal const string PackageSigningCertificateSerialNumber = "9bec484e3a477fbc40aba2efc577e245";
	}
}
