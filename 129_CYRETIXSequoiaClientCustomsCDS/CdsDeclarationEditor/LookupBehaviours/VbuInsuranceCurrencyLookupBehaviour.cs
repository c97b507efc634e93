/*
 * Lets a command look up a currency for the insurance currency on the declaration's ValueBuildUp
 * object via the shared lookup handler. The view object comes through SetViewObject and is read
 * only on execution, so it must be set first.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours
{
    public class VbuInsuranceCurrencyLookupBehaviour : ILookupBehaviour<CdsDeclarationViewObject>
    {
        private readonly ILookupHandler m_LookupHandler;
        private CdsDeclarationViewObject m_ViewObject;

        public ICommand LookupCommand { get; private set; }

        public VbuInsuranceCurrencyLookupBehaviour(ILookupHandler lookupHandler, IDelegateCommandFactory commandFactory)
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
            // The build-up object is taken from the view object at execution time. The property
            // name "InsuranceCurrency" and lookup field "Code" are strings, so the compiler does
            // not check them.
            m_LookupHandler.HandleLookup<ICurrencyLookup>(filter,
                m_ViewObject.ValueBuildUp,
                "InsuranceCurrency",
                "Code",
                null,
                null,
                false);
        }
    }
}
