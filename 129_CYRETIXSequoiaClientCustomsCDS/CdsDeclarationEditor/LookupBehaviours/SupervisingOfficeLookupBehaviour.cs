/*
 * Provides the supervising office lookup for the declaration editor. The constructor binds
 * LookupCommand to LookupCommandHandler, which passes the filter and the stored view object to the
 * shared lookup handler. SetViewObject must therefore be called before the command fires.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;


namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours
{
    public class SupervisingOfficeLookupBehaviour : ILookupBehaviour<CdsDeclarationViewObject>
    {
        private readonly ILookupHandler m_LookupHandler;

        public ICommand LookupCommand { get; private set; }

        private CdsDeclarationViewObject m_ViewObject;

        public SupervisingOfficeLookupBehaviour(ILookupHandler lookupHandler, IDelegateCommandFactory commandFactory)
        {
            m_LookupHandler = lookupHandler;
            CreateCommands(commandFactory);
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
        }

        public void SetViewObject(CdsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        private void LookupCommandHandler(string filter)
        {
            // This lookup uses the same office entity type as the presentation office lookup. Only
            // the name strings, "SupervisingOffice" twice, differ between the two.
            m_LookupHandler.HandleLookup<ICdsSupervisingAndPresentationOfficeLookup>(filter, m_ViewObject, "SupervisingOffice", "Code", null, "SupervisingOffice", false);
        }
    }
}
