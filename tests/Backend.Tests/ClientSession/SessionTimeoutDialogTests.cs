/*
 * Checks the session timeout dialog's two buttons. For each button text, the test builds the real
 * dialog view and presenter with a plain command factory, a real timer factory and a container
 * holding a bare shell form. It hooks the view's Shown event to click the button, runs Initialise,
 * and checks the result and that the dialog is hidden.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Session.SessionTimeoutDialogEditor;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ClientSession
{
    /// <summary>
    /// xUnit runs the tests of one named collection one after another, so these form tests never
    /// run in parallel with the other "Windows Forms" classes.
    /// </summary>
    [Collection("Windows Forms")]
    public class SessionTimeoutDialogTests
    {
        /// <summary>
        /// Builds plain DelegateCommands from the given methods and drops any action uri.
        /// </summary>
        private class CommandFactory : IDelegateCommandFactory
        {
            public DelegateCommand<T> CreateDelegateCommand<T>(Action<T> executeMethod, Func<T, bool> canExecuteMethod, string actionUri) => new DelegateCommand<T>(executeMethod, canExecuteMethod);
            public DelegateCommand<T> CreateDelegateCommand<T>(Action<T> executeMethod, Func<T, bool> canExecuteMethod) => new DelegateCommand<T>(executeMethod, canExecuteMethod);
            public DelegateCommand<T> CreateDelegateCommand<T>(Action<T> executeMethod, string actionUri) => new DelegateCommand<T>(executeMethod);
            public DelegateCommand<T> CreateDelegateCommand<T>(Action<T> executeMethod) => new DelegateCommand<T>(executeMethod);
        }

        /// <summary>
        /// A bare form that serves as the shell view registered in the container; its members do
        /// nothing.
        /// </summary>
        private class Shell : Form, IShellView
        {
            public IShellPresenter Presenter { get; set; }
            public void ShowView() { }
            public void SetTabContextMenu(PopupMenu popupMenu) { }
        }

        /// <summary>
        /// The theory runs once per button: "Close Sequoia" must give true and "Don't close" false.
        /// </summary>
        [Theory]
        [InlineData("Close Sequoia", true)]
        [InlineData("Don't close", false)]
        public void ButtonOfTheModalDialogDecidesWhetherSequoiaCloses(string button, bool closes)
        {
            var container = new UnityContainer();
            var shell = new Shell();
            container.RegisterInstance<IShellView>(shell);
            var view = new SessionTimeoutDialogView();
            var presenter = new SessionTimeoutDialogPresenter(view, new CommandFactory(), new TimerFactory(), container);
            // once the dialog is up, the user presses the button
            view.Shown += (sender, e) => view.Controls.OfType<SimpleButton>().Single(b => b.Text == button).PerformClick();

            // The click is hooked to Shown because a modal dialog's show call does not return
            // until the dialog closes. Clicking from Shown closes it and lets Initialise return.
            presenter.Initialise();

            // GetResult gives the decision of the button that was clicked.
            Assert.Equal(closes, presenter.GetResult());
            Assert.False(view.Visible);
            // HostClosed and Dispose release the presenter and the shell form before the next case
            // runs.
            presenter.HostClosed();
            shell.Dispose();
        }
    }
}
