/*
 * Offers the change-owner stock event in the creation dialog and opens its editor. The shared base
 * builds the create command with the ChangeOwner privilege key. It uses "ChangeOwner" as the
 * event-type segment of editor view names, so create and open requests reuse an editor already in
 * the region.
 */
using CYRETIX.Sequoia.Client.CustomsWarehousing.ChangeOwnerEventEditor;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockEventCreation.Creators
{
    public class ChangeOwnerEventCreator : StockEventCreatorBase<IChangeOwnerEventPresenter>, IStockEventCreator
    {
        public string DisplayText
        {
            get { return Resources.ChangeOwnerEventCreatorDisplayValue; }
        }

        protected override string CreatePrivilegeKey
        {
            // Read by the base constructor before this class's constructor body runs, so it must
            // stay a constant.
            get { return Constants.ActionCommandNames.ChangeOwner; }
        }

        protected override string EventType
        {
            get { return "ChangeOwner"; }
        }

        public ChangeOwnerEventCreator(
            IUnityContainer unityContainer,
            IRegionManager regionManager,
            IDelegateCommandFactory delegateCommandFactory)
            : base(unityContainer, regionManager, delegateCommandFactory)
        {
        }

        public void Create(string stockLotNumber)
        {
            // Runs the base command, which opens or activates the create editor for this lot.
            CreateEventCommand.Execute(stockLotNumber);
        }

        public void Open(IEntityIdentifier entityIdentifier)
        {
            DoOpen(entityIdentifier);
        }
    }
}
