using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Composite.WinForms.Commands
{
    /// <summary>
    /// <para>A Composite implementation of the <see cref="ICommand"/> interface.</para>
    /// <para>Supports the Composite pattern as well as providing translation of the Execute behaviour for
    /// commands that are active (see <see cref="IActiveAware"/>).</para>
    /// <seealso cref="CanExecuteChanged"/>
    /// <seealso cref="Execute"/>
    /// <seealso cref="CanExecute"/>
    /// <seealso cref="RegisterCommand"/>
    /// <seealso cref="UnregisterCommand"/>
    /// </summary>
    public class CompositeCommand : ICommand, IDisposable
    {
        private bool m_Disposed;
        private readonly List<ICommand> m_RegisteredCommands = new List<ICommand>();
        private readonly bool m_MonitorCommandActivity;

        /// <summary>
        /// Gets or sets the unity container
        /// </summary>
        /// <value>The unity container</value>
        public IUnityContainer UnityContainer { get; set; }

        /// <summary>
        /// The uri of the action, allows path security
        /// </summary>
        public string ActionUri { get; set; }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CompositeCommand"/> class.
        /// </summary>
        public CompositeCommand()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CompositeCommand"/> class.
        /// </summary>
        /// <param name="monitorCommandActivity">When <see langword="true"/> indicates that the Execute method will only
        /// execute Commands that are active (i.e. Command that implement the <see cref="IActiveAware"/> and
        /// return <see langword="true"/> on the <see cref="IActiveAware.IsActive"/> property).</param>
        public CompositeCommand(bool monitorCommandActivity)
            : this()
        {
            m_MonitorCommandActivity = monitorCommandActivity;
        }

        /// <summary>
        /// Gets the list of all the registered commands.
        /// </summary>
        /// <remarks>
        /// Note that although this <see cref="IList{ICommand}"/> is read-only, it does reflect
        /// changes made by calling <see cref="RegisterCommand"/> and <see cref="UnregisterCommand"/>.
        /// </remarks>
        public IList<ICommand> RegisteredCommands
        {
            get { return m_RegisteredCommands.AsReadOnly(); }
        }

        /// <summary>
        /// Adds a command to the collection and signs up for the <see cref="ICommand.CanExecuteChanged"/> event of it.
        /// </summary>
        /// <param name="command">A <see cref="ICommand"/> to register.</param>
        public virtual void RegisterCommand(ICommand command)
        {
            if (!m_RegisteredCommands.Contains(command))
            {
                m_RegisteredCommands.Add(command);
                command.CanExecuteChanged += RegisteredCommandCanExecuteChanged;
                OnCanExecuteChanged();

                if (m_MonitorCommandActivity)
                {
                    var activeAwareCommand = command as IActiveAware;
                    if (activeAwareCommand != null)
                    {
                        activeAwareCommand.IsActiveChanged += CommandIsActiveChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Removes a command from the collection and removes itself from the <see cref="ICommand.CanExecuteChanged"/>
        /// event of the command.
        /// </summary>
        /// <param name="command">A <see cref="ICommand"/> to unregister.</param>
        public virtual void UnregisterCommand(ICommand command)
        {
            m_RegisteredCommands.Remove(command);
            command.CanExecuteChanged -= RegisteredCommandCanExecuteChanged;
            OnCanExecuteChanged();

            if (m_MonitorCommandActivity)
            {
                var activeAwareCommand = command as IActiveAware;
                if (activeAwareCommand != null)
                {
                    activeAwareCommand.IsActiveChanged -= CommandIsActiveChanged;
                }
            }
        }

        private void RegisteredCommandCanExecuteChanged(object sender, EventArgs e)
        {
            OnCanExecuteChanged();
        }

        /// <summary>
        /// Checks whether the command can execute. Returns <see langword="true"/> only if at least one
        /// registered <see cref="ICommand"/> should execute and every such command returns <see langword="true"/>
        /// for <see cref="ICommand.CanExecute"/>.
        /// </summary>
        /// <param name="parameter">Data used by the command.</param>
        public virtual bool CanExecute(object parameter)
        {
            bool hasEnabledCommandsThatShouldBeExecuted = false;
            foreach (var command in m_RegisteredCommands)
            {
                if (ShouldExecute(command))
                {
                    if (!command.CanExecute(parameter))
                    {
                        return false;
                    }

                    hasEnabledCommandsThatShouldBeExecuted = true;
                }
            }

            return hasEnabledCommandsThatShouldBeExecuted;
        }

        /// <summary>
        /// Executes the command. When <see cref="ActionUri"/> is set, nothing is executed unless the action is
        /// authorised. Otherwise every registered <see cref="ICommand"/> that should execute is invoked.
        /// </summary>
        /// <param name="parameter">Data used by the command.</param>
        public virtual void Execute(object parameter)
        {
            if (!string.IsNullOrEmpty(ActionUri))
            {
                var authService = UnityContainer.Resolve<IAuthorisationService>();
                bool isAuthorised = authService.IsAuthorised(ActionUri, parameter);
                if (!isAuthorised)
                    return;
            }

            var executionList = new Queue<ICommand>(m_RegisteredCommands);
            while (executionList.Count > 0)
            {
                ICommand command = executionList.Dequeue();
                if (ShouldExecute(command))
                {
                    command.Execute(parameter);
                }
            }
        }

        /// <summary>
        /// Evaluates if a command should execute.
        /// </summary>
        /// <param name="command">The command to evaluate.</param>
        /// <returns>Returns <see langword="true"/> if <code>monitorCommandActivity</code> is false, 
        /// <see param="command"/> is not an <see cref="IActiveAware"/> object or <code>command.IsActive</code> is 
        /// true; otherwise returns <see langword="false"/>.</returns>
        protected virtual bool ShouldExecute(ICommand command)
        {
            var activeAwareCommand = command as IActiveAware;
            return !m_MonitorCommandActivity || activeAwareCommand == null || activeAwareCommand.IsActive;
        }

        /// <summary>
        /// Event to indicate that the <see cref="CompositeCommand"/> should reevaluate <code>CanExecute</code>.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Raises <see cref="CanExecuteChanged"/> so that the command is reevaluated.
        /// </summary>
        protected virtual void OnCanExecuteChanged()
        {
            var handlers = CanExecuteChanged;
            if (handlers != null)
            {
                handlers(this, EventArgs.Empty);
            }
        }

        private void CommandIsActiveChanged(object sender, EventArgs e)
        {
            OnCanExecuteChanged();
        }

        /// <summary>
        /// Releases all resources held by this command.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases all unmanaged and optionally managed resources held by this command.
        /// </summary>
        /// <param name="disposing"><see langword="true" /> to release both managed and unmanaged resources; <see langword="false" /> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    if (m_RegisteredCommands != null)
                    {
                        ICommand[] commands = m_RegisteredCommands.ToArray();
                        for (int i = 0; i < commands.Length; i++)
                        {
                            if (commands[i] != null)
                            {
                                commands[i].Dispose();
                                commands[i] = null;
                            }
                        }
                    }
                }
                
                m_Disposed = true;
            }
        }
    }
}
