/*
 * Presenter contract for the account notes window. It shows alert notes for a list of accounts
 * filtered by an alert type string, closes the view, and handles the host closing.
 */
using System.Collections.Generic;

using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsAccountNotePresenter : IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Unlike most presenters here, this View property is settable, so the view can be assigned
        /// after construction.
        /// </summary>
        ICdsAccountNoteView View { get; set; }

        #region Commands

        ICommand CloseView { get; }

        #endregion


        #region Methods

        void ShowAccountAlertNotes(IList<IEntityIdentifier> accountIdentifiers, string alertType);

        #endregion


        #region Event Handlers

        void HostClosed();

        #endregion

    }
}
