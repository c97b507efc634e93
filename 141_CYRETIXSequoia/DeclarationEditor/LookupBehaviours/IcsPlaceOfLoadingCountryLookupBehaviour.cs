using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.LookupBehaviours
{
    public class IcsPlaceOfLoadingCountryLookupBehaviour : ILookupBehaviour<IcsDeclarationViewObject>
    {
        #region Private Fields

        private readonly ILookupHandler m_LookupHandler;
        private IcsDeclarationViewObject m_ViewObject;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="IcsPlaceOfLoadingCountryLookupBehaviour"/> class.
        /// <param name="lookupHandler">
        /// The LookupHandler
        /// </param>
        /// <param name="commandFactory">
        /// The command factory
        /// </param>
        /// </summary>
        public IcsPlaceOfLoadingCountryLookupBehaviour(ILookupHandler lookupHandler, IDelegateCommandFactory commandFactory)
        {
            m_LookupHandler = lookupHandler;
            CreateCommands(commandFactory);
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Gets the LookupCommand
        /// </summary>
        /// <value>
        /// The LookupCommand
        /// </value>
        public ICommand LookupCommand
        {
            get;
            private set;
        }

        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// Creates the commands.
        /// </summary>
        /// <param name="commandFactory">The <see cref="IDelegateCommandFactory" /> to use in creating commands.</param>
        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
        }

        /// <summary>
        /// Handles the lookup.
        /// </summary>
        /// <param name="filter">
        /// The filter used for the Lookup.
        /// </param>
        private void LookupCommandHandler(string filter)
        {
            m_LookupHandler.HandleLookup<ICountryLookup>(filter, m_ViewObject, "PlaceOfLoadingCountry", "IsoCode");
        }

        #endregion Private Methods

        #region Implementation of ILookupBehaviour<IcsDeclarationViewObject>

        /// <summary>
        /// Sets the ViewObject to be used when creating <see cref="LookupInformation"/>.
        /// </summary>
        /// <param name="viewObject">ViewObject.</param>
        public void SetViewObject(IcsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        #endregion
    }
}
