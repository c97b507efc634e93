/*
 * Provides the warehouse premises lookup for the offline import declaration editor. The
 * constructor wires LookupCommand to LookupCommandHandler. That handler passes the filter and the
 * stored view object to the shared lookup handler. SetViewObject therefore has to be called before
 * the command fires.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineImportDeclaration;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;


namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours
{
    public class OliWarehousePremisesLookupBehaviour : ILookupBehaviour<CdsOfflineImportDeclarationViewObject>
    {
        private readonly ILookupHandler m_LookupHandler;
        private CdsOfflineImportDeclarationViewObject m_ViewObject;

        public ICommand LookupCommand { get; private set; }

        public OliWarehousePremisesLookupBehaviour(ILookupHandler lookupHandler, IDelegateCommandFactory commandFactory)
        {
            m_LookupHandler = lookupHandler;
            CreateCommands(commandFactory);
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
        }

        public void SetViewObject(CdsOfflineImportDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        private void LookupCommandHandler(string filter)
        {
            // All lookup work is left to the handler. This call only fixes the premises entity
            // type and passes the name strings "WarehouseAuthorisation", "Code" and "Warehouse"
            // with the view object.
            m_LookupHandler.HandleLookup<IWarehousePremisesLookup>(filter, m_ViewObject, "WarehouseAuthorisation", "Code", null, "Warehouse", false);
        }
    }
}
