/*
 * Backs a lookup command that fills the country of origin of the declaration item currently
 * selected under the header. The header view object from SetViewObject supplies the items binding
 * source, and the handler writes to the current item, not to the header.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours
{
    public class ItemCountryOfOriginLookupBehaviour : ILookupBehaviour<CdsDeclarationViewObject>
    {
        #region Instance Fields

        private readonly ILookupHandler m_LookupHandler;

        /// <summary>
        /// Dereferenced on every lookup, so SetViewObject must be called before the command runs.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;

        #endregion

        #region Properties

        public ICommand LookupCommand { get; private set; }

        #endregion

        #region Constructors
        public ItemCountryOfOriginLookupBehaviour(ILookupHandler lookupHandler, IDelegateCommandFactory commandFactory)
        {
            m_LookupHandler = lookupHandler;

            CreateCommands(commandFactory);       
        }

        #endregion

        #region Private Methods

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
            // If there is no binding source, no current row, or a current row of another type, the
            // lookup ends without calling the handler.
            if (!(m_ViewObject.DeclarationItemsBindingSource?.Current is CdsDeclarationItemViewObject declarationItemViewObject))
                return;

            // Targets the item's CountryOfOrigin property, with IsoCode as the ICountryLookup
            // field.
            m_LookupHandler.HandleLookup<ICountryLookup>(filter, declarationItemViewObject, "CountryOfOrigin", "IsoCode");
        }

        #endregion

    }
}
