/*
 * Contract for the modal customs tariff browser presenter. It exposes its view, the commands for
 * index, keyword and chapter searches, row selection, acceptance and chapter grid double-click,
 * and the chosen commodity code. SetupDialogPresenter takes an initial filter, and ShowBrowser and
 * HostClosed cover display and closing.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.CustomsTariffBrowser
{
    public interface ICustomsTariffPresenter : IModalDialogPresenter
    {
        ICustomsTariffView CustomsTariffView { get; }

        ICommand IndexSearchCommand { get; }

        ICommand KeywordSearchCommand { get; }

        ICommand RetrieveChapterHeadingsCommand { get; }

        ICommand ChapterSearchRowSelectedCommand { get; }

        ICommand GoToChapterCommand { get; }

        ICommand IndexSearchRowSelectedCommand { get; }

        ICommand KeywordSearchRowSelectedCommand  { get; }
        
        ICommand AcceptButtonClickedCommand { get; }

        ICommand ChapterGridDoubleClickCommand { get; }

        string SelectedCommodityCode { get; }
        void ShowBrowser();

        void SetupDialogPresenter(string initialFilter);

        void HostClosed();
    }
}
