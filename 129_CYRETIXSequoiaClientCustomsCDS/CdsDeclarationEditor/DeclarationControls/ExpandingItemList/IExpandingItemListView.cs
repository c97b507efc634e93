/*
 * View contract for a collapsible list: it validates, hosts a control, toggles between expanded
 * and collapsed states, and sets its height and border.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.ExpandingItemList
{
    public interface IExpandingItemListView
    {
        bool Validate();

        void SetHostedControl(object controlToHost);

        void ToggleExpandCollapseView();

        bool SetBorder { get; set; }

        void SetViewHeight(int height);
    }
}
