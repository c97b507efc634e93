/*
 * Defines the tariff browser through three contracts. The first is the presenter as hosts use it:
 * events for errors and for picked rows, the view control, the current row, setup, and commodity
 * selection. The second is a wider presenter for the view, which adds the view-object data sources
 * and the user actions. The third is the view itself, which the presenter drives through calls for
 * loading, focus, tabs and busy states. The view holds its presenter through the narrower,
 * host-facing type.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Tariff.Client.Constants;
using CYRETIX.Sequoia.Tariff.Client.ViewObjects;

namespace CYRETIX.Sequoia.Tariff.Client
{
    /// <summary>
    /// Written for the build: the tariff browser as its hosts (the customs tariff browser and dialog) see it.
    /// </summary>
    public interface ITariffBrowserPresenter : IDisposable
    {
        event EventHandler<TariffErrorEventArgs> TariffBrowserErrorEvent;

        event EventHandler<TariffRowDetailEventArgs> TariffRowSelectedEvent;

        System.Windows.Controls.Control View { get; }

        ITariffBrowserRow CurrentItem { get; }

        /// <summary>
        /// The host passes Auto, Online or Offline here; TariffOnlineMode sets out what each mode
        /// lets the browser fetch.
        /// </summary>
        void SetupPresenter(TariffOnlineMode onlineMode);

        /// <summary>
        /// Commodity selection from the host side; the view's own jump goes through
        /// JumpToCommodityCode on the internal interface.
        /// </summary>
        void SelectCommodityCode(string commodityCode);
    }

    /// <summary>
    /// Written for the build: the tariff browser presenter as its own view sees it.
    /// </summary>
    public interface IInternalTariffBrowserPresenter : ITariffBrowserPresenter
    {
        /// <summary>
        /// The data sources the view binds to; they are reachable only through this wider
        /// interface, not through the host-facing one.
        /// </summary>
        ICollectionView TariffDetailDataSource { get; }

        ChapterDetailsViewObject ChapterDetails { get; }

        CommodityDetailsViewObject CommodityDetails { get; }

        KeywordSearchResultsViewObject KeywordSearchResultsDataSource { get; }

        TariffInformationViewObject TariffInformation { get; }

        VolumeDataViewObject VolumeDataViewObject { get; }

        PresenterViewObject PresenterDataProvider { get; }

        void JumpToCommodityCode(string commodityCode);

        void LookupKeyword(string searchText);

        /// <summary>
        /// The user actions the view reports to the presenter, such as tab changes, row and chapter
        /// picks, volume documents and keyword searches.
        /// </summary>
        void OnNavigationTabSelected(TariffNavigationTab selectedNavigationTab);

        void VolumeDocumentSelected(VolumeDetailViewObject volumeDocument);

        void OnRowSelected(ITariffBrowserRow rowObject);

        void ChapterDetailObjectSelectedInChapterList(ChapterRowViewObject selectedChapter);

        void GetChapterAdditionalInformation();
    }

    /// <summary>
    /// Written for the build: the tariff browser view (TariffBrowser.xaml).
    /// </summary>
    public interface ITariffBrowser
    {
        /// <summary>
        /// Typed as the host-facing interface, so the data sources and actions of
        /// IInternalTariffBrowserPresenter cannot be reached through this property alone.
        /// </summary>
        ITariffBrowserPresenter Presenter { get; set; }

        /// <summary>
        /// Calls the presenter makes back into the view after it finishes loading chapters or a
        /// keyword search.
        /// </summary>
        void OnChaptersLoaded();

        void OnKeywordSearchCompleted();

        void ShowTariffRows(bool show);

        void SetFocusOnRow(TariffRowViewObject tariffRowViewObject);

        void SetFocusOnChapter(ChapterRowViewObject chapter, ChapterRowViewObject subHeading);

        void BringChapterIntoView(ChapterRowViewObject chapter);

        void ActivateChaptersTab();

        void SetFocusToTariffBrowser();

        /// <summary>
        /// There is one busy setter for each area of the view (commodity details, chapter details,
        /// volume list, chapter additional information and keyword search), and each takes that
        /// area's busy state.
        /// </summary>
        void SetCommodityDetailsBusy(bool busy);

        void SetChapterDetailsBusy(bool fetching);

        void SetVolumeListBusy(bool fetching);

        void SetChapterAdditionalInfoListBusy(bool fetching);

        void SetKeywordSearchBusy(bool fetching);
    }
}
