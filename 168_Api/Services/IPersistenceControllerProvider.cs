/*
 * Supplies persistence controllers, with or without a specific WCF InstanceContext, each
 * optionally tied to a transaction id, and exposes the session extension behind them.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;

namespace CYRETIX.Sequoia.Api.Services
{
    public interface IPersistenceControllerProvider

    {

        IPersistenceManagerSessionExtension PersistenceManagerSessionExtension { get; }



        IPersistenceController GetPersistenceController(string transactionId = "");



        IPersistenceController GetPersistenceController(InstanceContext context, string transactionId = "");

    }
}
