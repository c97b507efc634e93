/*
 * Offers the stock adjustment event in the creation dialog and opens its editor through the shared
 * base. The base builds the create command with the AdjustStock privilege key.
 */
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockAdjustmentEditor;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockEventCreation.Creators
{
    public class StockAdjustmentEventCreator : StockEventCreatorBase<IStockAdjustmentEventPresenter>, IStockEventCreator
    {
        public string DisplayText
        {
            get { return Resources.StockAdjustmentEventCreatorDisplayValue; }
        }

        protected override string CreatePrivilegeKey
        {
            get { return Constants.ActionCommandNames.AdjustStock; }
        }

        protected override string EventType
        {
            get { return "Adjustment"; }
        }

        public StockAdjustmentEventCreator(
            IUnityContainer unityContainer,
            IRegionManager regionManager,
            IDelegateCommandFactory delegateCommandFactory)
            : base(unityContainer, regionManager, delegateCommandFactory)
        {
        }

        public void Create(string stockLotNumber)
        {
            // Passes the lot number as the command parameter. The base handler then opens or
            // activates the matching editor.
            CreateEventCommand.Execute(stockLotNumber);
        }

        public void Open(IEntityIdentifier entityIdentifier)
        {
            // Opens an existing event under a view name built from its Id, reusing an editor
            // already in the region.
            DoOpen(entityIdentifier);
        }
    }
}
