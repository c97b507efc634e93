/*
 * Lookup behaviour for a CDS declaration's office of exit field. LookupCommand takes a filter
 * string and hands it, with the current declaration view object, to the shared lookup handler for
 * customs office lookups. SetViewObject must be called before the command runs so the handler has
 * a target.
 */
#region Using Directives

using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours
{
    public class CustomsOfficeOfExitLookupBehaviour : ILookupBehaviour<CdsDeclarationViewObject>
    {        
        private readonly ILookupHandler m_LookupHandler;
        private CdsDeclarationViewObject m_ViewObject;

        public ICommand LookupCommand { get; private set; }

        public CustomsOfficeOfExitLookupBehaviour(ILookupHandler lookupHandler,
            IDelegateCommandFactory commandFactory)
        {
            m_LookupHandler = lookupHandler;            
            CreateCommands(commandFactory);
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
        }

        /// <summary>
        /// Replaces the target view object; later lookups apply to this object only.
        /// </summary>
        public void SetViewObject(CdsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        private void LookupCommandHandler(string filter)
        {
            // Field names are passed as string literals, so they are not checked against the view
            // object at compile time.
            m_LookupHandler.HandleLookup<ICustomsOfficeLookup>(filter, m_ViewObject, "OfficeOfExit", "Code", null, "OfficeOfExit", false);
        }
    }
}
