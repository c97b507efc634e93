/*
 * View contract for commodity document selection. It binds to commodity detail, can revert a
 * selection, and adds or removes one tab per associated document.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsCommodityDocumentSelectionView
    {
        void SetPresenter(ICdsCommodityDocumentSelectionPresenter presenter);
        void SetBindingSource(CommodityDetailViewObject viewObject);
        void RevertSelection(CommodityMeasureDocumentViewObject viewObject);
        void AddTabForAssociatedDocument(ICommodityDocumentTabControl control);
        void RemoveTabForAssociatedDocument(CommodityMeasureDocumentViewObject viewObject);
    }
}
