/*
 * Lets a command look up a country and hand it to the declaration's goods-location country through
 * the shared lookup handler. The command is built once in the constructor. The view object arrives
 * later through SetViewObject and is read only when the command runs, so that call must come
 * first.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours
{
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class GoodsLocationCountryLookupBehaviour : ILookupBehaviour<CdsDeclarationViewObject>
    {
        private CdsDeclarationViewObject m_ViewObject;
        private readonly ILookupHandler m_LookupHandler;

        public ICommand LookupCommand { get; private set; }

        public GoodsLocationCountryLookupBehaviour(ILookupHandler lookupHandler, IDelegateCommandFactory commandFactory)
        {
            m_LookupHandler = lookupHandler;

            CreateCommands(commandFactory);
        }

        public void SetViewObject(CdsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
        }

        private void LookupCommandHandler(string filter)
        {
            // The target property and lookup field are passed as strings, so renaming
            // GoodsLocationCountry or IsoCode is not caught by the compiler.
            m_LookupHandler.HandleLookup<ICountryLookup>(filter,
                m_ViewObject,
                "GoodsLocationCountry",
                "IsoCode",
                null,
                null,
                false);
        }
    }
}
