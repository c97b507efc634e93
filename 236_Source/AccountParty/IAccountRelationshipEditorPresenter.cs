/*
 * Declares the contract between a modal account relationship editor and the view that displays it.
 * The presenter opens either an existing relationship or a new one for a given account, exposes
 * accept and cancel commands and a persistence controller, and raises AccountRelationshipAdded.
 * The view holds a back-reference to its presenter and receives the relationship and a list
 * builder to bind.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Crm.AccountParty
{
    public interface IAccountRelationshipEditorPresenter : IModalDialogPresenter
    {
        #region Properties

        ICommand AcceptChangesCommand { get; set; }
        ICommand CancelChangesCommand { get; set; }
        IPersistenceController PersistenceController { get; set; }

        #endregion

        #region Methods

        void ShowExistingAccountRelationshipDialog(Account account, AccountRelationship accountRelationship);
        void ShowNewAccountRelationshipDialog(Account account);

        Account LookupAccount(string existingvlaue);

        Account FindAccountByPartialMatch(string searchString);

        /// <summary>
        /// The cancel flag is passed by reference so the implementation can write a value back that
        /// the calling host then reads; the relationship being edited is passed alongside it.
        /// </summary>
        void HostClosing(ref bool cancel, AccountRelationship accountRelationship);
        void HostClosed();

        #endregion

        #region Events

        event EventHandler<AccountRelationshipAddedEventArgs> AccountRelationshipAdded;

        #endregion

        #region Get Only Properties

        bool IsNewRelationship { get; }

        bool IsAccountRelationshipChanged { get; }

        #endregion
    }

    public interface IAccountRelationshipEditorView
    {
        #region Properties

        IAccountRelationshipEditorPresenter Presenter { get; set; }

        #endregion

        #region Get Only Properties

        AccountRelationship AccountRelationship { get;}

		#endregion

        #region Methods

        void BindToAccountRelationship(AccountRelationship accountRelationship);
        void ApplyListBuilder(IListBuilder listBuilder);

        #endregion
    }
}
