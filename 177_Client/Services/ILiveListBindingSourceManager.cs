using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using System.Linq.Expressions;
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    public interface ILiveListBindingSourceManagerBehaviour<TListItemInterface, TListItem>
        where TListItemInterface : class, IRecordIdentifier
        where TListItem : class, TListItemInterface, IRecordIdentifier
    {
        void Initialise(ILiveListBindingSourceManager<TListItemInterface, TListItem> manager);
        void TearDown();
    }

    /// <summary>
    /// Specialised BindingSource that listens for persistent changes in the 
    /// parent provided (Passed in to constructor) and performs incremental merges
    /// on the datasource that managed against the parent identifier. Behavior is injected onto
    /// the newly created class at construction
    /// </summary>
    public interface ILiveListBindingSourceManager<TListItemInterface, TListItem> 
        : IDisposable 
        where TListItemInterface : class, IRecordIdentifier
        where TListItem : class, TListItemInterface, IRecordIdentifier
    {
        IBindingList BindingSource { get; }

        void StartBinding(ISequoiaQuery baseSequoiaQuery, Expression<Func<IListSourceProvider, ISequoiaQuery, bool, List<TListItemInterface>>> exp);

        void StartBinding(ISequoiaQuery baseSequoiaQuery, Expression<Func<IListSourceProvider, ISequoiaQuery, bool, List<TListItemInterface>>> exp, object context);

        void StopBinding();

        void Refresh();

        // Manage Binding List
        void RemoveFromBindingList(Guid keyOfObjectToRemoveFromBindingList);

        void AddBehaviour(ILiveListBindingSourceManagerBehaviour<TListItemInterface, TListItem> behaviour);

        event Action<object, EventArgs> ListUpdatedSuccesfully;

        event Action<object, Exception> ListUpdateFailed;
    }
}
