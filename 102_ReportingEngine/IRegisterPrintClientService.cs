/*
 * Declares a WCF service contract with one parameterless request-reply operation.
 */
using System.ServiceModel;

namespace CYRETIX.Sequoia.Reporting.ReportEngine
{
    [ServiceContract]
    public interface IRegisterPrintClientService
    {
        [OperationContract]
        void DoWork();
    }
}
