/*
 * Event name strings held as static fields; each value is the member's name in camel case.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.Constants
{
    static class SubscriptionServiceEvents
    { 
        internal static string C88ReportPrinted = "c88ReportPrinted";

        internal static string OpenDeclarationByDeclarationUcr = "openDeclarationByDeclarationUcr";
        
        internal static string InteropResponseEvent = "interopResponseEvent";
    }
}
