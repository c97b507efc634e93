#region

using System;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Properties;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.Composite.WinForms.Commands
{
	/// <summary>
	/// A command whose sole purpose is to 
	/// relay its functionality to other
	/// objects by invoking delegates. The
	/// default return value for the CanExecute
	/// method is 'true'.
	/// </summary>
	/// <typeparam name="T">Type argument.</typeparam>
    [Obsolete("Do not use this class directly - use the delegate command factory")]
    public class DelegateCommand<T> : ICommand, IActiveAware
    {
        #region Fields

        private Action<T> m_ExecuteMethod;
        private Func<T, bool> m_CanExecuteMethod;
        private bool m_IsActive;
        private bool m_Disposed;
        #endregion

        #region Properties

        public IUnityContainer UnityContainer { get; private set; }

        public string ActionUri { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of <see cref="DelegateCommand{T}"/>.
        /// </summary>
        /// <param name="executeMethod">Delegate to execute when Execute is called on the command.</param>
        /// <exception cref="ArgumentNullException">When <paramref name="executeMethod"/> is <see langword="null" />.</exception>
        [Obsolete("Use Delegate command factory instead of invoking this constructor")]
        public DelegateCommand(Action<T> executeMethod) : this(executeMethod, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="DelegateCommand{T}"/>.
        /// </summary>
        /// <param name="executeMethod">Delegate to execute when Execute is called on the command.</param>
        /// <param name="canExecuteMethod">Delegate to execute when CanExecute is called on the command.</param>
        /// <exception cref="ArgumentNullException">When both <paramref name="executeMethod"/> and <paramref name="canExecuteMethod"/> are <see langword="null" />.</exception>
        [Obsolete("Use Delegate command factory instead of invoking this constructor")]
        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
        {
            if (executeMethod == null && canExecuteMethod == null)
            {
                throw new ArgumentNullException("executeMethod", Resources.DelegateCommandDelegatesCannotBeNull);
            }

            m_ExecuteMethod = executeMethod;
            m_CanExecuteMethod = canExecuteMethod;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="DelegateCommand{T}"/>.
        /// </summary>
        /// <param name="executeMethod">Delegate to execute when Execute is called on the command.</param>
        /// <param name="canExecuteMethod">Delegate to execute when CanExecute is called on the command.</param>
        /// <param name="actionUri">The securable action Uri</param>
        /// <param name="unityContainer">The container used to resolve the authorisation service.</param>
        /// <exception cref="ArgumentNullException">When both <paramref name="executeMethod"/> and <paramref name="canExecuteMethod"/> are <see langword="null" />.</exception>
        [Obsolete("Use Delegate command factory instead of invoking this constructor")]
        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod, string actionUri, IUnityContainer unityContainer)
        {
            ActionUri = actionUri;
            UnityContainer = unityContainer;
            if (executeMethod == null && canExecuteMethod == null)
            {
                throw new ArgumentNullException("executeMethod", Resources.DelegateCommandDelegatesCannotBeNull);
            }

            m_ExecuteMethod = executeMethod;
            m_CanExecuteMethod = canExecuteMethod;
        }

        #endregion

        #region Public Methods

        ///<summary>
        ///Determines if the command can be executed.
        ///</summary>
        ///<remarks>Returns the value of the overridden CanExecute method.</remarks>
        ///<returns>
        ///<see langword="true" /> if the command can be executed, otherwise <see langword="false" />.
        ///</returns>
        ///<param name="parameter">The command parameter.</param>
        public bool CanExecute(T parameter)
        {
            if (m_CanExecuteMethod == null)
            {
                return true;
            }

            return m_CanExecuteMethod(parameter);
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="parameter">The command parameter.</param>
        public void Execute(T parameter)
        {
            if (!string.IsNullOrEmpty(ActionUri) && !UnityContainer.Resolve<IAuthorisationService>().IsAuthorised(ActionUri, parameter))
            {
                return;
            }

            if (m_ExecuteMethod == null)
            {
                return;
            }

            m_ExecuteMethod(parameter);
        }

        #endregion

        #region Explicit ICommand interface implementation

        bool ICommand.CanExecute(object parameter)
        {
            return CanExecute((T)parameter);
        }

        public event EventHandler CanExecuteChanged;

        void ICommand.Execute(object parameter)
        {
            foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
            {
                if (!form.InvokeRequired)
                    form.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            }
            Execute((T)parameter);
            foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
            {
                if (!form.InvokeRequired)
                    form.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

		/// <summary>
		/// Raises <see cref="CanExecuteChanged"/> so every
		/// command invoker can requery <see cref="ICommand.CanExecute"/>.
		/// <remarks>This method must be invoked from the UI thread.</remarks>
		/// </summary>
		public void RaiseCanExecuteChanged()
		{
			OnCanExecuteChanged();
		}

		/// <summary>
		/// Raises <see cref="CanExecuteChanged"/> so every
		/// command invoker can requery <see cref="ICommand.CanExecute"/>.
		/// </summary>
		protected virtual void OnCanExecuteChanged()
		{
			var handler = CanExecuteChanged;

			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

        #endregion

        #region Explicit IActiveAware interface implementation

        public event EventHandler IsActiveChanged;

        ///<summary>
        ///Determines whether this <see cref="DelegateCommand{T}"/> is the active command.
        ///</summary>
        ///<returns>
        ///	<see langword="true"/> if this instance is active; otherwise, 
        ///	<see langword="false"/>.
        ///</returns>
        public bool IsActive
        {
            get { return m_IsActive; }
            set
            {
                if (m_IsActive != value)
                {
                    m_IsActive = value;
                    OnIsActiveChanged();
                }
            }
        }


		/// <summary>
		/// Raises <see cref="IsActiveChanged">IsActiveChanged</see> event.
		/// </summary>
		protected virtual void OnIsActiveChanged()
		{
			var handler = IsActiveChanged;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

        #endregion

        #region Explicit IDisposable interface implementation

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

		/// <summary>
		/// Called when disposing this instance;
		/// </summary>
		/// <param name="disposing">Value indicating whether the object is being disposed.</param>
		protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    m_ExecuteMethod = null;
                    m_CanExecuteMethod = null;
                }

                m_Disposed = true;
            }
        }

        #endregion
    }
}
