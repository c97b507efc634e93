namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using CYRETIX.Sequoia.Client.Infrastructure.Events;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    using Microsoft.Practices.Composite.Events;

    /// <summary>CueCommandService</summary>
    public class CueCommandService : ICueCommandService
    {
        #region Fields

        /// <summary>m_CueCommands</summary>
        private readonly IList<ICueCommand> m_CueCommands;

        /// <summary>m_EventAggregator</summary>
        private readonly IEventAggregator m_EventAggregator;

        #endregion

        #region Constructors and Destructors

        /// <summary>Initializes a new instance of the <see cref="CueCommandService"/> class.</summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        public CueCommandService(IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
            m_CueCommands = new List<ICueCommand>();
        }

        #endregion

        #region Methods

        /// <summary>RegisterCommand</summary>
        ///
        /// <param name="cueUri">The cue uri.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="iconUri">The icon uri.</param>
        /// <param name="category">The category.</param>
        /// <param name="displayOrder">The display order.</param>
        /// <param name="name">The name.</param>
        /// <param name="command">The command.</param>
        /// <param name="disableButtonHotKey">if set to <c>true</c> [disable button hot key].</param>
        /// <param name="cueContextUris">The cue context uris.</param>
        public void RegisterCommand(
            string cueUri,
            string caption,
            string iconUri,
            string category,
            float displayOrder,
            string name,
            ICommand command,
            bool disableButtonHotKey,
            params string[] cueContextUris)
        {
            var cueCommand = new CueCommand(command)
                {
                    CueUri = cueUri,
                    Caption = caption,
                    IconUri = iconUri,
                    CategoryName = category,
                    Name = name,
                    DisplayOrder = displayOrder,
                    UIContextUris = cueContextUris,
                    DisableButtonHotKey = disableButtonHotKey
                };

            RegisterCommand(cueCommand);
        }

        /// <summary>RegisterCommand</summary>
        ///
        /// <param name="cueUri">The cue uri.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="iconUri">The icon uri.</param>
        /// <param name="category">The category.</param>
        /// <param name="displayOrder">The display order.</param>
        /// <param name="name">The name.</param>
        /// <param name="command">The command.</param>
        /// <param name="cueContextUris">The cue context uris.</param>
        public void RegisterCommand(
            string cueUri,
            string caption,
            string iconUri,
            string category,
            float displayOrder,
            string name,
            ICommand command,
            params string[] cueContextUris)
        {
            var cueCommand = new CueCommand(command)
                {
                    CueUri = cueUri,
                    Caption = caption,
                    IconUri = iconUri,
                    CategoryName = category,
                    Name = name,
                    DisplayOrder = displayOrder,
                    UIContextUris = cueContextUris
                };

            RegisterCommand(cueCommand);
        }

        /// <summary>Adds the cue command to the list and publishes the registration.</summary>
        ///
        /// <param name="command">The cue command.</param>
        private void RegisterCommand(ICueCommand command)
        {
            m_CueCommands.Add(command);
            OnCommandRegistered(command);
        }

        /// <summary>RegisterCommand</summary>
        ///
        /// <param name="cueUri">The control uri.</param>
        /// <param name="command">The command.</param>
        public void RegisterCommand(string cueUri, ICommand command)
        {
            ICueCommand cueCommand = m_CueCommands.FirstOrDefault(cueCommand1 => cueCommand1.CueUri == cueUri);

            if (cueCommand == null)
            {
                cueCommand = new CueCommand(command) { CueUri = cueUri, Name = cueUri };
                RegisterCommand(cueCommand);
            }
            else
            {
                cueCommand.RegisterCommand(command);
            }
        }

        /// <summary>Removes the cue command registered under the uri and publishes the unregistration.</summary>
        public void UnregisterCommand(string cueUri)
        {
            var cueCommand = GetCueByUri(cueUri);
            if (cueCommand == null)
            {
                return;
            }

            m_CueCommands.Remove(cueCommand);
            OnCommandUnregistered(cueCommand);
        }

        public IEnumerable<ICueCommand> GetCuesByContext(string cueContextUri)
        {
            return GetAllCues().Where(a => a.UIContextUris.IndexOf(cueContextUri) >= 0).OrderBy(a => a.DisplayOrder);
        }

        /// <summary>GetAllCues</summary>
        ///
        /// <returns>The all cue actions.</returns>
        public IEnumerable<ICueCommand> GetAllCues()
        {
            return new ReadOnlyCollection<ICueCommand>(m_CueCommands);
        }

        /// <summary>GetCueByUri</summary>
        ///
        /// <param name="cueUri">The cue uri.</param>
        /// <returns>The cue action requested.</returns>
        public ICueCommand GetCueByUri(string cueUri)
        {
            return m_CueCommands.FirstOrDefault(a => a.CueUri == cueUri);
        }

        /// <summary>OnCommandUnregistered</summary>
        ///
        /// <param name="command">The command.</param>
        protected virtual void OnCommandUnregistered(ICueCommand command)
        {
            m_EventAggregator.GetEvent<CueCommandUnregisteredEvent>().Publish(new CueCommandRegistrationEventArgs
                {
                    CueCommand = command
                });
        }

        /// <summary>OnCommandRegistered</summary>
        ///
        /// <param name="command">The command.</param>
        protected virtual void OnCommandRegistered(ICueCommand command)
        {
            m_EventAggregator.GetEvent<CueCommandRegisteredEvent>().Publish(new CueCommandRegistrationEventArgs
            {
                CueCommand = command
            });
        }

        #endregion
    }
}
