/*
 * Declares a bindable view object that wraps one TDomain entity, raises property change
 * notifications, keeps its order within its list and reports whether it is empty.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.Lists
{
    using System.ComponentModel;

    using CYRETIX.Sequoia.Common.Domain.Entities;

    public interface IEntityListViewObject<TDomain> : INotifyPropertyChanged where TDomain : ISequoiaEntity
    {
        TDomain WrappedEntity { get; }

        int Order { get; set; }

        bool IsEmpty { get; }

        void WrapEntity(TDomain domainObjectToWrap);
    }
}
