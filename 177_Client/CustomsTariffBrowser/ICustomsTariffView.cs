/*
 * Declares the view for a customs tariff browser, whose Presenter property holds the presenter
 * that drives it. The presenter pushes index, keyword and chapter search results, chapter and
 * section notes text, WinForms binding sources, loading flags and error controls into the view
 * through these members. The view also acts as an IViewInfoProvider.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.CustomsTariffBrowser
{
    using System.Windows.Forms;

    using CYRETIX.Sequoia.Client.Interface.Views;

    public interface ICustomsTariffView : IViewInfoProvider
    {
        ICustomsTariffPresenter Presenter { get; set; }

        void SetDialogMode(bool showAsDialog);

        void UpdateIndexDataSource(object dataSource);
      
        void ToggleIndexSearchNoResults(bool zeroResults);

        void SetTariffChapterBindingSource(BindingSource bindingSource);

        void ToggleKeywordSearchNoResults(bool zeroResults);

        void UpdateKeywordDataSource(object dataSource);

        void SetTitle(string title);

        void UpdateChapterSearchDataSource(object dataSource);

        void ChapterSearchBeginSort();

        void ChapterSearchEndSort();

        void ShowChapter(object selectedChapterRow);

        void UpdateChapterNotesText(string textToSet);
    
        void UpdateSectionNotesText(string textToSet);

        void SetChapterBindingSourceForNotes(BindingSource bindingSource);

        void ShowErrorView(Control controlToShow);

        void RemoveAnyErrorViews();

        /// <summary>
        /// Gives the view the filter text its index search starts with.
        /// </summary>
        void SetInitialIndexFilter(string initialFilter);

        void SetMeasuresBindingSource(BindingSource bindingSource);

        void SetMeasureLoading(bool loading);

        void SetChapterLoading(bool loading);
    }
}
