/*
 * Backs a lookup command that sets the country of preferential origin on the current declaration
 * item, where the value may be a single country or a country group. Each run resolves a lookup
 * dialog presenter from the Unity container, initialises it and shows it. It then writes the
 * result directly onto the item instead of going through a lookup handler.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.CdsDeclaration.CombinedCountryGroupLookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours
{
    public class ItemCountryOfPreferentialOriginLookupBehaviour : ILookupBehaviour<CdsDeclarationViewObject>
    {
        #region Instance Fields

        private readonly IUnityContainer m_UnityContainer;
        private CdsDeclarationViewObject m_ViewObject;


        #endregion

        #region Properties

        public ICommand LookupCommand { get; private set; }

        #endregion

        #region Constructors
        public ItemCountryOfPreferentialOriginLookupBehaviour(IDelegateCommandFactory commandFactory, IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;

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
            // Resolved on every run rather than held, so each lookup gets its presenter from the
            // container. The typed filter is not passed to the dialog.
            var combinedCountryGroupLookupDialogPresenter = m_UnityContainer.Resolve<ICombinedCountryGroupCountryIsoCodeLookupDialogPresenter>();
            combinedCountryGroupLookupDialogPresenter.Initialize();
            var dialogOutput = combinedCountryGroupLookupDialogPresenter.DoLookup();

            // A null output leaves the item untouched.
            if (dialogOutput == null)
                return;

            // A country yields its IsoCode and a country group its CodeGroup. The country test
            // comes first, and any other non-null output yields null, which clears the field.
            var countryOfOrigin = dialogOutput is ICountryLookup country
                ? country.IsoCode
                : dialogOutput is IHeliosCountryGroupLookup countryGroup 
                    ? countryGroup.CodeGroup 
                    : null;
            // The current row is cast directly, so it must be null or an item view object. The
            // dialog has already been shown by this point, so with no current row the choice is
            // dropped.
            var declarationItemViewObject = (CdsDeclarationItemViewObject)m_ViewObject.DeclarationItemsBindingSource.Current;
            if (declarationItemViewObject == null)
                return;

            declarationItemViewObject.CountryPreferentialOrigin = countryOfOrigin;
        }
        #endregion
    }
}
