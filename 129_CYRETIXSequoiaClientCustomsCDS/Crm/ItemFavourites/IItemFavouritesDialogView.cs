/*
 * Declares the item favourites dialog view. It is validatable, binds a favourite view object and
 * takes its presenter. It hosts code controls and expanding item lists, and adapts to the
 * favourite's import or export type.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.ExpandingItemList;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ItemFavourites
{
    public interface IItemFavouritesDialogView : IValidatableView
    {
        void SetBindingSource(CdsDeclarationItemFavouriteViewObject viewObject);
        void SetPresenter(IItemFavouritesDialogPresenter presenter);
        /// <summary>
        /// The commodity and procedure codes each have two hosts: an untyped control here and an
        /// expanding item list view below.
        /// </summary>
        void SetCommodityCodesControl(object control);
        void SetProcedureCodesControl(object control);
        void HandleItemFavouriteType(ItemFavouriteTypeEnum itemFavouriteType);
        void SetCommodityAdditionalCodesListControl(IExpandingItemListView view);
        void SetProcedureCodesListControl(IExpandingItemListView view);
    }
}
