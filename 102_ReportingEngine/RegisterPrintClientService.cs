/*
 * Implements the print client registration contract with a DoWork method that has an empty body.
 */
namespace CYRETIX.Sequoia.Reporting.ReportEngine
{
    public class RegisterPrintClientService : IRegisterPrintClientService
    {
        public void DoWork()
        {
           
        }
    }
}
