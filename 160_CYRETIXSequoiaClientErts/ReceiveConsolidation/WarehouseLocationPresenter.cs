// Written for the build: the presenter of the warehouse location dialog that ErtsModule registers for IWarehouseLocationPresenter
// and ReceiveConsolidationPresenter shows to set the location of the houses not yet received; no file of the first commit holds
// it. As the goods-in presenters do, the lookup lists the badge's warehouse locations, and accepting checks the typed location
// against them; its output is the ConsolidationWarehouseLocationViewObject the caller reads.
namespace CYRETIX.Sequoia.Client.Erts.ReceiveConsolidation
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Client.Erts.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using Microsoft.Practices.Composite.Regions;

    /// <summary>
    /// Backs the warehouse location dialog. The lookup command fills the view's location box from a
    /// list filtered by Badge. The accept command checks the typed text against that same badge,
    /// then hands a ConsolidationWarehouseLocationViewObject to AcceptCommand.
    /// </summary>
    public class WarehouseLocationPresenter : IWarehouseLocationPresenter
    {
        private readonly IWarehouseLocationSelectionView m_View;
        private readonly ILookupDialogService m_LookupDialogService;
        /// <summary>
        /// Stays null until an accept passes both checks, then keeps the last accepted value;
        /// GetDialogOutput returns whatever is here, so a caller reading it after a failed accept
        /// gets the earlier value or null.
        /// </summary>
        private ConsolidationWarehouseLocationViewObject m_DialogOutput;

        public WarehouseLocationPresenter(IWarehouseLocationSelectionView view, ILookupDialogService lookupDialogService,
            IDelegateCommandFactory delegateCommandFactory)
        {
            m_View = view;
            m_LookupDialogService = lookupDialogService;
            // Both commands are created before the view's Presenter is set because the view's
            // Presenter setter binds its buttons to these properties at that moment, and
            // ErtsDialogLayout.Bind skips a null command, which would leave a button unbound.
            LookupWarehouseLocationCommand = delegateCommandFactory.CreateDelegateCommand<object>(LookupWarehouseLocationCommandHandler);
            AcceptButtonClickedCommand = delegateCommandFactory.CreateDelegateCommand<object>(AcceptButtonClickedCommandHandler);
            m_View.Presenter = this;
        }

        public object View { get { return m_View; } }
        /// <summary>
        /// RegionManager, AcceptCommand, CancelCommand, Badge and PersistenceController are all set
        /// from outside after construction; both handlers read Badge and PersistenceController, and
        /// the accept handler calls AcceptCommand.Execute, so these must be in place before either
        /// button is pressed.
        /// </summary>
        public IRegionManager RegionManager { get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand LookupWarehouseLocationCommand { get; set; }
        public ICommand AcceptButtonClickedCommand { get; private set; }
        public Badge Badge { get; set; }
        public IPersistenceController PersistenceController { get; set; }

        public object GetDialogOutput()
        {
            return m_DialogOutput;
        }

        private void LookupWarehouseLocationCommandHandler(object obj)
        {
            var properties = EntityPropertyDescriptors.ErtsWarehouseLocation;
            // The typed text, or an empty string when it is null, goes in as LookupText so the
            // lookup opens on it. The query limits rows to the current Badge, and filtering runs
            // over the location and description columns.
            var result = m_LookupDialogService.Lookup<ErtsWarehouseLocation>(null,
                new Dictionary<string, object>
                {
                    {"Title", Resources.WarehouseLocationLookupCaption},
                    {"Description", Resources.WarehouseLocationLookupDescription},
                    {"PersistenceController", PersistenceController},
                    {"RdbQuery", ErtsWarehouseLocationQueries.GetAllErtsWarehouseLocationForSpecificBadge(Badge)},
                    {"LookupText", m_View.GetControlText() ?? string.Empty},
                    {"FilterColumns", new[] { properties.Location.Name, properties.Description_.Name }}
                });

            // A null result leaves the typed text as it was.
            if (result != null)
            {
                m_View.SetControlText(result);
            }
        }

        private void AcceptButtonClickedCommandHandler(object obj)
        {
            var locationText = m_View.GetControlText();
            // IsNullOrEmpty runs first so that Trim is never called on null; whitespace-only input
            // such as three spaces trims to length 0 and gets the mandatory message.
            if (string.IsNullOrEmpty(locationText) || locationText.Trim().Length == 0)
            {
                m_View.SetErrorText(Resources.WarehouseLocationIsMandatoryMessage);
                return;
            }

            // The text is sent as typed, untrimmed, and matched together with the badge, so a
            // location known only under another badge yields no rows.
            var locations = PersistenceController.FetchEntities<ErtsWarehouseLocation>(
                ErtsWarehouseLocationQueries.GetErtsWarehouseLocationForSpecificBadgeAndLocationName(Badge, locationText));
            if (locations.Count == 0)
            {
                // The message is formatted with the typed text as {0} and the badge's Role as {1}.
                m_View.SetErrorText(string.Format(Resources.WarehouseLocationNotValidForShedErrorMessage, locationText, Badge.Role));
                return;
            }

            // Clears any error left by an earlier failed attempt before the output is built.
            m_View.SetErrorText(null);
            // If several locations match, the first one fetched is used; the reference comes from
            // the optional second box and may be empty.
            m_DialogOutput = new ConsolidationWarehouseLocationViewObject
            {
                ErtsWarehouseLocation = locations[0],
                WarehouseLocationReference = m_View.GetOptionalLocationText()
            };
            // AcceptCommand gets the same object that GetDialogOutput returns afterwards.
            AcceptCommand.Execute(m_DialogOutput);
        }
    }
}
