/*
 * Lets the declaration editor look up the customs office of first arrival. The constructor builds
 * LookupCommand and SetViewObject stores the declaration view object. When the command runs, it
 * passes the typed filter and that view object to the shared lookup handler.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.LookupBehaviours
{
    public class SafetyAndSecurityCustomsOfficeOfFirstArrivalLookupBehaviour : ILookupBehaviour<SafetyAndSecurityDeclarationViewObject>
    {
        private readonly ILookupHandler m_LookupHandler;
        private SafetyAndSecurityDeclarationViewObject m_ViewObject;

        public ICommand LookupCommand { get; private set; }

        public SafetyAndSecurityCustomsOfficeOfFirstArrivalLookupBehaviour(ILookupHandler lookupHandler, IDelegateCommandFactory commandFactory)
        {
            m_LookupHandler = lookupHandler;
            CreateCommands(commandFactory);
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
        }

        /// <summary>
        /// Call this before the command runs, since the handler passes on the view object stored
        /// here.
        /// </summary>
        public void SetViewObject(SafetyAndSecurityDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        private void LookupCommandHandler(string filter)
        {
            // The target property and the office field are given as strings, so the compiler does
            // not check them against the view object or the lookup type.
            m_LookupHandler.HandleLookup<ISafetyAndSecurityCustomsOfficeOfFirstArrivalLookup>(
                filter, m_ViewObject, "CustomsOfficeOfFirstArrivalReferenceNumber", "Code");
        }
    }
}
