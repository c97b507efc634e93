/*
 * Handles the country lookup for a party view object. The constructor creates the lookup command
 * through CreateCommands. When the command runs, the filter text is passed to the lookup handler,
 * which searches ICountryLookup against the view object under "Country" with "IsoCode".
 * SetViewObject must be called before the command fires, or the handler is given a null target.
 */
namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.LookupBehaviours
{
    using Client.Infrastructure.Lookup;
    using Common.Domain.Entities.Lookup;
    using Composite.WinForms.Events;
    using Interface.Services;
    using ViewObjects;

    public class CountryLookupBehaviour : ILookupBehaviour<CdsWorksheetPartyViewObject>
    {
        private readonly ILookupHandler m_LookupHandler;
        private CdsWorksheetPartyViewObject m_ViewObject;

        public CountryLookupBehaviour(ILookupHandler lookupHandler, IDelegateCommandFactory commandFactory)
        {
            m_LookupHandler = lookupHandler;
            CreateCommands(commandFactory);
        }

        public void SetViewObject(CdsWorksheetPartyViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        /// <summary>
        /// The private setter means the command can only be replaced from inside the class, and
        /// CreateCommands is the only place that sets it.
        /// </summary>
        public ICommand LookupCommand { get; private set; }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
        }

        /// <summary>
        /// Reads m_ViewObject on each call, so a later SetViewObject changes the target of every
        /// lookup that follows.
        /// </summary>
        private void LookupCommandHandler(string filter)
        {
            m_LookupHandler.HandleLookup<ICountryLookup>(filter, m_ViewObject, "Country", "IsoCode");
        }
    }
}
