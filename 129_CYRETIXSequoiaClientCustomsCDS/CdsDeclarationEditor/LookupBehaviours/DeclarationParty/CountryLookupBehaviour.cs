/*
 * Backs a lookup command that fills the Country of a party view object from the country list.
 * SetViewObject picks the party to fill, and the command hands the typed filter and that party to
 * the shared lookup handler.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours.DeclarationParty
{
    public class CountryLookupBehaviour : ILookupBehaviour<IPartyViewObject>
    {
        #region Instance Fields

        private readonly ILookupHandler m_LookupHandler;
        /// <summary>
        /// Set through SetViewObject and passed on unchanged; it is null until that call.
        /// </summary>
        private IPartyViewObject m_ViewObject;

        #endregion

        #region Properties

        public ICommand LookupCommand { get; private set; }

        #endregion

        #region Constructors
        public CountryLookupBehaviour(ILookupHandler lookupHandler, IDelegateCommandFactory commandFactory)
        {
            m_LookupHandler = lookupHandler;
            CreateCommands(commandFactory);
        }

        #endregion

        #region Private Methods

        public void SetViewObject(IPartyViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
        }

        private void LookupCommandHandler(string filter)
        {
            // Country is the party property to fill, and IsoCode is the ICountryLookup field the
            // handler works with.
            m_LookupHandler.HandleLookup<ICountryLookup>(filter, m_ViewObject, "Country", "IsoCode");
        }
        #endregion
    }
}
