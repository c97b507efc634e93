using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationErrors
{
    /// <summary>
    /// Defines the behaviour of a form that visualises the declaration errors
    /// </summary>
    public interface IDeclarationErrorsView : IDisposable
    {
        /// <summary>
        /// Sets the host presenter of the view
        /// </summary>
        IDeclarationErrorsPresenter Presenter { set; }

        /// <summary>
        /// Gets a value indicating if this instance of the view has been disposed
        /// </summary>
        bool IsDisposed { get; }

        /// <summary>
        /// Updates the view with the specified list of errors
        /// </summary>
        /// <param name="errors">The list of errors associated with a declaration entity</param>
        void ShowErrors(IEnumerable<DeclarationError> errors);

        /// <summary>
        /// Shows the view in a modeless state
        /// </summary>
        void Show();

        /// <summary>
        /// Shows the view attached to the owner window.
        /// </summary>
        /// <param name="owner">An <see cref="T:System.Windows.Forms.IWin32Window"></see> that represents the owner window.</param>
        void Show(IWin32Window owner);
    }
}
