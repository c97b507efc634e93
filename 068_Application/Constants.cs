/*
 * Shared string keys naming the serial-number entries for CDS, safety and security, and ICS
 * declarations.
 */
namespace CYRETIX.Sequoia.LongRunningProcessHostingService
{
    public static class Constants
    {
        public const string CdsSerialNumberKey = "serial:\\\\cdsDeclaration\\lrn";
        public const string SafetyAndSecurityNumberKey = "serial:\\\\safetyAndSecurityDeclaration\\lrn";
        public const string IcsNumberKey = "serial:\\\\icsDeclaration\\lrn";
    }
}
