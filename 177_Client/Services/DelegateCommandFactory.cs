namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    using System;

    using CYRETIX.Sequoia.Client.Infrastructure.Properties;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Commands;

    using Microsoft.Practices.Unity;

    /// <summary>DelegateCommandFactory</summary>
    public class DelegateCommandFactory : IDelegateCommandFactory
    {
        #region Properties

        /// <summary>Gets the unity container.</summary>
        protected IUnityContainer UnityContainer { get; private set; }

        #endregion

        #region Constructors and Destructors

        /// <summary>Initializes a new instance of the <see cref="DelegateCommandFactory"/> class.</summary>
        /// <param name="unityContainer">The unity container.</param>
        public DelegateCommandFactory(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
        }

        #endregion

        #region Public Methods

        /// <summary>CreateDelegateCommand</summary>
        ///
        /// <typeparam name="T">The type to parameterize the command with.</typeparam>
        /// <param name="executeMethod">The execute method.</param>
        /// <param name="canExecuteMethod">The can execute method.</param>
        /// <param name="actionUri">The action uri.</param>
        /// <returns>The delegate command.</returns>
        public DelegateCommand<T> CreateDelegateCommand<T>(Action<T> executeMethod, Func<T, bool> canExecuteMethod, string actionUri)
        {
            return new DelegateCommand<T>(executeMethod, canExecuteMethod, actionUri, UnityContainer);
        }

        /// <summary>CreateDelegateCommand</summary>
        ///
        /// <typeparam name="T">The type to parameterize the command with.</typeparam>
        /// <param name="executeMethod">The execute method.</param>
        /// <param name="canExecuteMethod">The can execute method.</param>
        /// <returns>The delegate command.</returns>
        public DelegateCommand<T> CreateDelegateCommand<T>(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
        {
            return new DelegateCommand<T>(executeMethod, canExecuteMethod);
        }

        /// <summary>Builds a <see cref="IDelegateCommand"/> with the provided destination URI and behaviours.</summary>
        /// <typeparam name="T">The type of the command parameter.</typeparam>
        /// <param name="executeMethod">The method being executed by the <see cref="IDelegateCommand"/>.</param>
        /// <param name="actionUri">The URI for the command.</param>
        /// <returns>An instance of the <see cref="IDelegateCommand"/> built with the provided configuration.</returns>
        public DelegateCommand<T> CreateDelegateCommand<T>(Action<T> executeMethod, string actionUri)
        {
            return CreateDelegateCommand<T>(executeMethod, null, actionUri);
        }

        /// <summary>CreateDelegateCommand</summary>
        ///
        /// <typeparam name="T">The type to parameterize the command with.</typeparam>
        /// <param name="executeMethod">The execute method.</param>
        /// <returns>The delegate command.</returns>
        public DelegateCommand<T> CreateDelegateCommand<T>(Action<T> executeMethod)
        {
            return CreateDelegateCommand(executeMethod, canExecuteMethod: null);
        }

        #endregion
    }
}
