/*
 * Lets the declaration editor look up the country of the border transport. The constructor builds
 * LookupCommand and SetViewObject stores the declaration view object. When the command runs, it
 * hands the typed filter and that view object to the shared lookup handler.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.LookupBehaviours
{
    public class SafetyAndSecurityBorderTransportCountryLookupBehaviour : ILookupBehaviour<SafetyAndSecurityDeclarationViewObject>
    {
        private SafetyAndSecurityDeclarationViewObject m_ViewObject;
        private readonly ILookupHandler m_LookupHandler;

        public ICommand LookupCommand { get; private set; }

        public SafetyAndSecurityBorderTransportCountryLookupBehaviour(ILookupHandler lookupHandler, IDelegateCommandFactory commandFactory)
        {
            m_LookupHandler = lookupHandler;
            CreateCommands(commandFactory);
        }

        /// <summary>
        /// Call this before LookupCommand runs, because the handler passes on whatever view object
        /// is stored here.
        /// </summary>
        public void SetViewObject(SafetyAndSecurityDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
        }

        private void LookupCommandHandler(string filter)
        {
            // The target property and the country field are given as plain strings, so the
            // compiler does not check them when either property is renamed.
            m_LookupHandler.HandleLookup<ICountryLookup>(filter, m_ViewObject, "TransportCountryAtBorder", "IsoCode");
        }
    }
}
