/*
 * Declares a presenter for an expandable item list of TDomain that also takes part in toggling,
 * tagging, add/remove and conditional-control behaviour. Setup configures it from
 * ExpandableItemListArgs and TearDown ends that setup. ToggleExpandableListRowReadOnly switches
 * its rows between editable and read-only.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableItemListController
{
    using CYRETIX.Sequoia.Client.Interface.CdsLists;
    using CYRETIX.Sequoia.Client.Interface.ConditionalControl;
    using CYRETIX.Sequoia.Client.Interface.TagableControl;
    using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;

    public interface IExpandableItemListControllerPresenter<TDomain> : ICdsToggleableControl, ITagableControl, IAddRemoveItem, IConditionalControl
    {
        IExpandableListControllerView View { get; }

        void Setup(ExpandableItemListArgs expandableItemListArgs);

        void TearDown();

        void ToggleExpandableListRowReadOnly(bool isReadOnly);
    }
}
