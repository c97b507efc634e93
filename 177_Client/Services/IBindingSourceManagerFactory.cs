/*
 * Contract for creating live-list binding source managers from a UI thread provider object. The
 * item type must be a record-identifying class, and the concrete type a new-able class
 * implementing it.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using System.Linq.Expressions;
using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    public interface IBindingSourceManagerFactory
    {
        ILiveListBindingSourceManager<TListItemInterface, TConcreteType>
            GetNewManager<TListItemInterface, TConcreteType>(object uiThreadProvider)
            where TListItemInterface : class, IRecordIdentifier
            where TConcreteType : class, TListItemInterface, IRecordIdentifier, new();
    }
}
