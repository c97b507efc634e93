// Written for the build: the contracts between the CRM account editor's host and its pages (views and presenters), the inactive
// accounts' main page and the "open account at a node" event, with the members their callers use; no file of the commit declares them.
namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    using CYRETIX.Sequoia.Client.Interface.Views;

    public interface IAccountNotesListPresenter : IBaseAsynchronousDataViewPresenter
    {
    }

    public interface IAddressesListPresenter : IBaseAsynchronousDataViewPresenter
    {
    }

    public interface IContactListPresenter : IBaseAsynchronousDataViewPresenter
    {
    }

    public interface IAttachedDocumentsListPresenter : IBaseAsynchronousDataViewPresenter
    {
    }
}

namespace CYRETIX.Sequoia.Client.Crm
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface IAccountEditorHostPresenter
    {
        IAccountEditorHostView EditorView { get; }
        ICommand NewCommand { get; }
        ICommand SaveCommand { get; }
        ICommand DeleteCommand { get; }
        ICommand DeactivateCommand { get; }
        ICommand ActivateCommand { get; }
        ICommand PrintCommand { get; }
        void CreateNewAccount();
        void OpenAccount(Account account, string node = null);
        void HostClosing(ref bool cancel);
        void HostClosed();
    }

    public interface IAccountEditorHostView : IBaseAsynchronousDataView, ISequoiaView, ISynchronizeInvoke
    {
        IAccountEditorHostPresenter Presenter { get; set; }
        bool ShowInDialog { get; set; }
        void SetBindingSource(BindingSource bindingSource);
        bool Validate();
        void SetActivationButtonState(bool isActive);
        void NavigateToNode(string nodeName);
        void AddNodes(IAccountPagePresenter[] pages);
    }
}

namespace CYRETIX.Sequoia.Client.Crm.AccountsMainPage
{
    public interface IAccountsInactiveMainPagePresenter : IAccountsMainPagePresenter
    {
    }
}

namespace CYRETIX.Sequoia.Client.Crm.Events
{
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class OpenAccountNodeByIdEventArgs
    {
        public IEntityIdentifier AccountIdentifier { get; set; }

        public string Node { get; set; }
    }

    public class OpenAccountNodeByIdEvent : CompositeEvent<OpenAccountNodeByIdEventArgs>
    {
    }
}

namespace CYRETIX.Sequoia.Client.Crm.Aspects
{
    using System;

    /// <summary>Marks a property of a data model class that is kept for the entity's own use and not shown.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class InternalAttribute : Attribute
    {
    }
}
