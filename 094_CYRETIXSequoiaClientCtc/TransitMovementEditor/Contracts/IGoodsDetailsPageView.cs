/*
 * Page view that takes a goods list control and task panels as objects, and can hide the goods
 * grid.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts
{
    public interface IMovementDetailsPageView
    {
        void SetGoodsDetailsListView(object controlToSet);

        void HideGoodsDetailsGrid();

        void AddTaskControlHostPanel(object controlToAdd);
    }
}
