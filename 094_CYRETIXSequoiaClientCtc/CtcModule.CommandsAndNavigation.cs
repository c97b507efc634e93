/*
 * Wires the CTC module into the shell: menu and toolbar commands, a navigation panel entry and
 * reference search providers, each set up by a private step of the CtcModule partial class. The
 * command and navigation steps read m_CtcModuleController, so CreateModuleController must run
 * before them. Menu and region keys are plain strings that must match the ones the shell uses.
 */
#region References

using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Client.Ctc.GlobalSearchProviders;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Navigation;
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Ctc.Properties;
#endregion

namespace CYRETIX.Sequoia.Client.Ctc
{
    public partial class CtcModule : IModule
    {
        #region Private Fields

        /// <summary>
        /// GetCurrentMethod runs in the static initialiser, so DeclaringType is CtcModule and one
        /// logger serves every instance.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().
            GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion
     

        #region Private Methods

        /// <summary>
        /// The submenu is added first because the four commands below name it as their parent; 0 to
        /// 3 order them within the Transit group.
        /// </summary>
        private void RegisterCommands()
        {
            m_ToolbarAndMenuService.AddSubMenu("subMenu://newTransitMenu", Resources.TransitMenuCaption, 39, "Transit", "subMenu://newMenu", "bar://toolbar");

            m_CueCommandService.RegisterCommand(null, Resources.TransitMovementMenuCaption, null,
                            "Transit", 0, "Transit Movement", m_CtcModuleController.CreateNewTransitMovementCommand, "subMenu://newTransitMenu");

            m_CueCommandService.RegisterCommand(null, Resources.TransitMovementDeclarationTemplateMenuCaption, null,
                            "Transit", 1, Resources.TransitMovementDeclarationTemplateMenuCaption, m_CtcModuleController.CreateDeclarationTemplateCommand, "subMenu://newTransitMenu");

            m_CueCommandService.RegisterCommand(null, Resources.TransitMovementArrivalTemplateMenuCaption, null,
                            "Transit", 2, Resources.TransitMovementArrivalTemplateMenuCaption, m_CtcModuleController.CreateArrivalTemplateCommand, "subMenu://newTransitMenu");

            m_CueCommandService.RegisterCommand(null, Resources.CtGuaranteeReportMenuCaption, null,
                           "Transit", 3, Resources.CtGuaranteeReportMenuCaption, m_CtcModuleController.CreateCtGuaranteeReportCommand, "subMenu://newTransitMenu");

            // Goes into the existing find menu in the CtcList group, not the Transit submenu built
            // above.
            m_CueCommandService.RegisterCommand(
                null,
                Resources.FindTransitMovementsCaption,
                null,
                "CtcList",
                25,
                CommandTitles.FindTransitMovements,
                m_CtcModuleController.FindCtcCommand,
                "subMenu://findMenu");

        }

        private void CreateModuleController()
        {
            // Sets the field that the command and navigation steps read.
            m_CtcModuleController = m_Container.Resolve<CtcModuleController>();
        }

        private void ConfigureNavigation()
        {
            ITreeNavigationPanelPresenter presenter = m_Container.Resolve<ITreeNavigationPanelPresenter>();

            presenter.Intialise(Resources.ModuleName,
                "module://ctcModule",
                "popupMenu://ctcMenu",
                m_CtcModuleController.ActivateMainPageCommand);

            // The navigationOptions region must already exist, since the indexer looks it up by
            // name.
            m_RegionManager.Regions["region://navigationOptions"].Add(presenter.View, "module://ctcModule");

            presenter.RefreshNodes();
        }

        private void RegisterSearchProviders()
        {
            // Resolving from the container requires each provider's dependencies to be registered
            // already.
            CtcMovementSearchProvider ctcMovementSearchProvider = m_Container.Resolve<CtcMovementSearchProvider>();
            m_ReferenceSearchService.RegisterSearchProvider(ctcMovementSearchProvider);

            CtcDeclarationSearchProvider ctcDeclarationSearchProvider = m_Container.Resolve<CtcDeclarationSearchProvider>();
            m_ReferenceSearchService.RegisterSearchProvider(ctcDeclarationSearchProvider);

            CtcMovementMrnSearchProvider ctcMovementMrnSearchProvider = m_Container.Resolve<CtcMovementMrnSearchProvider>();
            m_ReferenceSearchService.RegisterSearchProvider(ctcMovementMrnSearchProvider);
        }
        #endregion
    }
}
