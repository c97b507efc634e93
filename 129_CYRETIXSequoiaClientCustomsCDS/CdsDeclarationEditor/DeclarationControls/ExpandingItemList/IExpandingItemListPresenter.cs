/*
 * Presenter contract set up with a grid builder name, a host view object for import and export
 * items, and an expanded height.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.ExpandingItemList
{
    using Contracts;

    public interface IExpandingItemListPresenter
    {
        IExpandingItemListView View { get; }

        void Setup(string gridBuilderName, IHostImportExportItemsViewObject viewObject, int expandedHeight);

        void TearDown();
   }
}
