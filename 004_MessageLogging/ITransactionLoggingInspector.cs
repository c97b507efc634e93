/*
 * WCF parameter inspector type for transaction logging, adding nothing beyond IParameterInspector.
 */
using System.ServiceModel.Dispatcher;

namespace CYRETIX.Sequoia.Api.MessageLogging
{
    public interface ITransactionLoggingInspector : IParameterInspector
    {
    }
}
