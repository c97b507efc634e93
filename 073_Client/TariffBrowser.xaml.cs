/*
 * Code-behind for a WPF tariff browsing view that passes user actions to a presenter and lets that
 * presenter drive the view in return. Setting Presenter must come first. It builds one busy
 * overlay per panel and points the XAML ObjectDataProvider resources at the presenter's data
 * objects, and the busy-state methods and presenter-calling handlers depend on both. Busy and show
 * requests from the presenter run on the UI thread through Dispatcher.Invoke. Scrolling to a
 * tariff row or chapter takes two steps: scroll to the bottom, then finish in a one-shot
 * ScrollChanged or LayoutUpdated handler, with the pending target held in a field between the
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using CYRETIX.Sequoia.Controls.Wpf;
using CYRETIX.Sequoia.Controls.Wpf.UserControls.Busy;
using CYRETIX.Sequoia.Tariff.Client.ViewObjects;

namespace CYRETIX.Sequoia.Tariff.Client
{
    public partial class TariffBrowser : ITariffBrowser
    {
        /// <summary>
        /// Re-entrancy guard: while the selection logic expands or collapses tree items itself, the
        /// Expanded events those changes raise must not run the selection logic again.
        /// </summary>
        private bool m_SupressExpandEventHandler;
        private IInternalTariffBrowserPresenter m_Presenter;
        /// <summary>
        /// Row waiting to be scrolled to between SetFocusOnRow and its event handlers; set back to
        /// null once the final ScrollIntoView has run.
        /// </summary>
        private TariffRowViewObject m_TariffRowToScrollTo;
        /// <summary>
        /// Chapter waiting to be brought into view by OnChapterListScrollChanged after
        /// BringChapterIntoView has scrolled the list to the bottom.
        /// </summary>
        private ChapterRowViewObject m_ChapterToScrollTo;
        /// <summary>
        /// One busy overlay per panel, created in SetupBusyControls when Presenter is set; they are
        /// null until then, so the Set...Busy methods need a presenter assigned first.
        /// </summary>
        private IBusyPresenter m_TariffBrowserBusyPresenter;
        private IBusyPresenter m_KeywordSearchBusyPresenter;
        private IBusyPresenter m_MeasuresBusyPresenter;
        private IBusyPresenter m_FootnotesBusyPresenter;
        private IBusyPresenter m_AdditionalCodesBusyPresenter;
        private IBusyPresenter m_ChapterDetailViewBusyPresenter;
        private IBusyPresenter m_VolumeTextViewBusyPresenter;
        private IBusyPresenter m_ChapterAdditionalInfoBusyPresenter;

        public ITariffBrowserPresenter Presenter
        {
            get { return m_Presenter; }

            // The value must implement IInternalTariffBrowserPresenter or the cast throws;
            // OnPresenterSet then uses it straight away.
            set
            {
                m_Presenter = (IInternalTariffBrowserPresenter) value;

                OnPresenterSet();
            }
        }

        public TariffBrowser()
        {
            InitializeComponent();
            // Disposal is tied to dispatcher shutdown, not to unloading the control, so the PDF
            // viewers and the presenter live as long as the UI thread.
            Dispatcher.ShutdownStarted += OnDispatcherShutdownStarted;
        }

        private void SetupBusyControls()
        {
            m_TariffBrowserBusyPresenter = HostBusyView(grdTariffRowViewBusyHost, MakeBusyView());
            m_KeywordSearchBusyPresenter = HostBusyView(keywordSearchViewBusyHost, MakeBusyView());
            m_MeasuresBusyPresenter = HostBusyView(grdMeasuresBusyHost, MakeBusyView());
            m_FootnotesBusyPresenter = HostBusyView(grdFootnotesBusyHost, MakeBusyView());
            m_AdditionalCodesBusyPresenter = HostBusyView(grdAdditionalCodesBusyHost, MakeBusyView());
            m_ChapterDetailViewBusyPresenter = HostBusyView(chapterDetailViewBusyHost, MakeBusyView());
            m_VolumeTextViewBusyPresenter = HostBusyView(grdVolumeTextBusyHost, MakeBusyView());
            m_ChapterAdditionalInfoBusyPresenter = HostBusyView(grdChapterAdditionalInfoBusyHost, MakeBusyView());
        }

        private static IBusyPresenter HostBusyView(Panel host, IBusyPresenter viewPresenter)
        {
            // Clearing first leaves exactly one busy view in each host, so setting Presenter again
            // swaps in the new overlay and does not stack a second one.
            host.Children.Clear();
            host.Children.Add(viewPresenter.View);
            return viewPresenter;
        }

        private static IBusyPresenter MakeBusyView()
        {
            return new BusyPresenter(new BusyView());
        }

        private void OnPresenterSet()
        {
            Action busySetup = SetupBusyControls;
            // Invoke is synchronous, so the overlays exist before this method goes on and before
            // any Set...Busy call the presenter makes after assignment.
            Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, busySetup);

            // The ResourceDictionary indexer returns null for a missing key, so each resource is
            // checked before its ObjectInstance is set; once set, the XAML bindings on that
            // provider resolve against the presenter's object.
            var resource = (System.Windows.Data.ObjectDataProvider) grdMain.Resources["chapterDataProvider"];
            if (resource != null)
                resource.ObjectInstance = m_Presenter.ChapterDetails;

            resource = (System.Windows.Data.ObjectDataProvider)grdMain.Resources["chapterDetailDataProvider"];
            if (resource != null)
                resource.ObjectInstance = m_Presenter.TariffDetailDataSource;

            resource = (System.Windows.Data.ObjectDataProvider) grdMain.Resources["commodityDetailDataProvider"];
            if (resource != null)
                resource.ObjectInstance = m_Presenter.CommodityDetails;
        
            resource = (System.Windows.Data.ObjectDataProvider) grdMain.Resources["tariffInformationProvider"];
            if (resource != null)
                resource.ObjectInstance = m_Presenter.TariffInformation;

            resource = (System.Windows.Data.ObjectDataProvider) grdMain.Resources["keywordSearchDataProvider"];
            if (resource != null)
                resource.ObjectInstance = m_Presenter.KeywordSearchResultsDataSource;

            resource = (System.Windows.Data.ObjectDataProvider)grdMain.Resources["volumeDetailDataProvider"];
            if (resource != null)
                resource.ObjectInstance = m_Presenter.VolumeDataViewObject;

            resource = (System.Windows.Data.ObjectDataProvider)grdMain.Resources["presenterDataProvider"];
            if (resource != null)
                resource.ObjectInstance = m_Presenter.PresenterDataProvider;
        }

        public void SetChapterAdditionalInfoListBusy(bool fetching)
        {
            // Runs on the UI thread through Dispatcher.Invoke, so the presenter may call this from
            // a worker thread; the caller blocks until the text is set. True shows a fetching
            // message, false passes an empty string.
            Action busyAwareAction = () =>
                                     {
                                         if (fetching)
                                             m_ChapterAdditionalInfoBusyPresenter.SetBusyText("Fetching additional information for chapter...");
                                         else
                                             m_ChapterAdditionalInfoBusyPresenter.SetBusyText(string.Empty);
                                     };

            Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, busyAwareAction);
        }

        public void SetVolumeListBusy(bool fetching)
        {
            Action busyAwareAction = () =>
                                     {
                                         if (fetching)
                                             m_VolumeTextViewBusyPresenter.SetBusyText("Fetching tariff document...");
                                         else
                                             m_VolumeTextViewBusyPresenter.SetBusyText(string.Empty);
                                     };

            Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, busyAwareAction);
        }

        public void SetCommodityDetailsBusy(bool busy)
        {
            // One flag drives three panels: measures, footnotes and additional codes all get their
            // busy text together or are all cleared together.
            Action busyAwareAction = () =>
                                     {
                                         if (busy)
                                         {
                                             m_MeasuresBusyPresenter.SetBusyText("Getting measure data...");
                                             m_FootnotesBusyPresenter.SetBusyText("Getting footnote data...");
                                             m_AdditionalCodesBusyPresenter.SetBusyText("Getting additional codes...");
                                         }
                                         else
                                         {
                                             m_MeasuresBusyPresenter.SetBusyText(string.Empty);
                                             m_FootnotesBusyPresenter.SetBusyText(string.Empty);
                                             m_AdditionalCodesBusyPresenter.SetBusyText(string.Empty);
                                         }
                                     };

            Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, busyAwareAction);
        }

        public void SetChapterDetailsBusy(bool fetching)
        {
            Action busyAwareAction = () =>
                                     {
                                         if (fetching)
                                             m_ChapterDetailViewBusyPresenter.SetBusyText("Fetching chapters...");
                                         else
                                             m_ChapterDetailViewBusyPresenter.SetBusyText(string.Empty);
                                     };

            Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, busyAwareAction);
        }

        public void SetKeywordSearchBusy(bool fetching)
        {
            Action busyAwareAction = () =>
                                     {
                                         if (fetching)
                                             m_KeywordSearchBusyPresenter.SetBusyText("Searching tariff...");
                                         else
                                             m_KeywordSearchBusyPresenter.SetBusyText(string.Empty);
                                     };

            Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, busyAwareAction);
        }

        public void ShowTariffRows(bool show)
        {
            // Inverted flag: show false puts up the loading message and the busy host, show true
            // clears it and shows the grid. Hidden, not Collapsed, keeps the layout space of
            // whichever element is hidden.
            Action busyAwareAction = () =>
                                     {
                                         if (!show)
                                         {
                                             m_TariffBrowserBusyPresenter.SetBusyText("Fetching tariff data...");
                                         }
                                         else
                                         {
                                             m_TariffBrowserBusyPresenter.SetBusyText(string.Empty);
                                         }

                                         grdTariffRowViewBusyHost.Visibility = show ? Visibility.Hidden : Visibility.Visible;
                                         grdTariffBrowser.Visibility = show ? Visibility.Visible : Visibility.Hidden;
                                     };

            // Send is the highest dispatcher priority, so this toggle runs ahead of other work
            // already queued on the UI thread.
            Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, busyAwareAction);
        }

        private void GoToChapterCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // The box is cleared before the jump; the command parameter carries the code, and a
            // non-string parameter reaches the presenter as null.
            txtGoToChapter.Text = string.Empty;

            var commodityCode = e.Parameter as string;
            m_Presenter.JumpToCommodityCode(commodityCode);
        }

        private void PerformKeywordSearchCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            var keywords = e.Parameter as string;

            // A null or empty search returns without setting Handled, so the command keeps routing
            // and the presenter is not called.
            if (string.IsNullOrEmpty(keywords))
                return;
            e.Handled = true;
            m_Presenter.LookupKeyword(keywords);
        }

        public void SetFocusOnRow(TariffRowViewObject tariffRowViewObject)
        {
            // Returns silently if the grid's visual tree has no ScrollViewer, for example before
            // its template has been applied.
            var scrollViewer = GetScrollViewer(grdTariffBrowser);
            if (scrollViewer == null)
                return;
            m_TariffRowToScrollTo = tariffRowViewObject;
            // ScrollIntoView from below leaves the row at the top edge of the view. If the grid is
            // already at the bottom it scrolls now and refines on the next layout pass. Otherwise
            // it first scrolls to the bottom and continues in OnTariffBrowserScrollChanged.
            if (scrollViewer.VerticalOffset >= scrollViewer.ScrollableHeight)
            {
                grdTariffBrowser.ScrollIntoView(m_TariffRowToScrollTo);
                grdTariffBrowser.LayoutUpdated += OnGrdTariffBrowserLayoutUpdated;
                return;
            }
            scrollViewer.ScrollChanged += OnTariffBrowserScrollChanged;
            scrollViewer.ScrollToBottom();
        }

        private void OnTariffBrowserScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            ((ScrollViewer) sender).ScrollChanged -= OnTariffBrowserScrollChanged;
            if (m_TariffRowToScrollTo == null)
                return;
            e.Handled = true;
            grdTariffBrowser.ScrollIntoView(m_TariffRowToScrollTo);
            grdTariffBrowser.LayoutUpdated += OnGrdTariffBrowserLayoutUpdated;
        }

        private void OnGrdTariffBrowserLayoutUpdated(object sender, EventArgs e)
        {
            // LayoutUpdated fires on every layout pass anywhere in the tree; the handler stays
            // attached until the grid is actually visible, then repeats ScrollIntoView once the
            // rows are laid out and clears the target.
            if (m_TariffRowToScrollTo == null || !grdTariffBrowser.IsReallyVisible())
                return;
            grdTariffBrowser.LayoutUpdated -= OnGrdTariffBrowserLayoutUpdated;
            if (m_TariffRowToScrollTo == null)
                return;
            grdTariffBrowser.ScrollIntoView(m_TariffRowToScrollTo);
            m_TariffRowToScrollTo = null;
        }

        private static ScrollViewer GetScrollViewer(DependencyObject dependencyObject)
        {
            // Depth-first search that returns the first ScrollViewer found, starting with the
            // element itself; null if the subtree has none.
            if (dependencyObject is ScrollViewer)
                return dependencyObject as ScrollViewer;

            for(var i = 0; i < VisualTreeHelper.GetChildrenCount(dependencyObject); ++i)
            {
                var childDependencyObject = GetScrollViewer(VisualTreeHelper.GetChild(dependencyObject, i));
                if(childDependencyObject != null)
                    return childDependencyObject as ScrollViewer;
            }

            return null;
        }

        public void ActivateChaptersTab()
        {
            // Sets both the TabControl's selection and the tab's own flag so the chapters tab ends
            // up selected.
            mainTabs.SelectedItem = tabChapter;
            tabChapter.IsSelected = true;
        }

        private void OnTabControlSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Checked in order chapters, keyword, then anything else; any other tab, volumes
            // included, is reported as the volumes search. Selecting chapters also clears the
            // keyword box.
            if (tabChapter.IsSelected)
            {
                txtKeywordSearch.Text = string.Empty;
                m_Presenter.OnNavigationTabSelected(Constants.TariffNavigationTab.ChapterSearch);
            }
            else if (tabKeyword.IsSelected)
            {
                m_Presenter.OnNavigationTabSelected(Constants.TariffNavigationTab.KeywordSearch);
            }
            else
            {
                m_Presenter.OnNavigationTabSelected(Constants.TariffNavigationTab.Volumes1And3Search);
            }
        }

        public void BringChapterIntoView(ChapterRowViewObject chapter)
        {
            // Only chapters whose tree container has already been generated can be brought into
            // view; otherwise the call does nothing.
            if(treChapterList.ItemContainerGenerator.ContainerFromItem(chapter) as TreeViewItem == null)
                return;

            var scrollViewer = GetScrollViewer(treChapterList);
            if(scrollViewer == null) 
                return;

            scrollViewer.ScrollChanged += OnChapterListScrollChanged;
            m_ChapterToScrollTo = chapter;
            // Same bottom-first technique as for tariff rows: after this scroll,
            // OnChapterListScrollChanged brings the chapter's item into view from below.
            scrollViewer.ScrollToBottom();
        }

        public void OnKeywordSearchCompleted()
        {
            // Focus moves only when the keyword tab is the current tab: to the search box when the
            // alert text is visible, otherwise to the results list.
            if (mainTabs.SelectedItem == tabKeyword)
            {
                if (txtSearchResultAlert.Visibility == Visibility.Visible)
                {
                    txtKeywordSearch.Focus();
                }
                else
                {
                    lstKeywordSearchResults.Focus();
                }
            }
        }

        private void OnChapterListScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            ((ScrollViewer) sender).ScrollChanged -= OnChapterListScrollChanged;
            e.Handled = true;
            if (m_ChapterToScrollTo == null)
                return;
            var chapterTreeItem = treChapterList.ItemContainerGenerator.ContainerFromItem(m_ChapterToScrollTo) as TreeViewItem;
            if(chapterTreeItem == null)
                return;
            chapterTreeItem.BringIntoView();
        }

        private void OnVolumeTreeMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // OriginalSource is the element actually clicked; its inherited DataContext gives the
            // bound item, and clicks on anything not bound to a volume detail are ignored.
            var volumeDetail = (e.OriginalSource as FrameworkElement)?.DataContext as VolumeDetailViewObject;
            if (volumeDetail != null)
                m_Presenter.VolumeDocumentSelected(volumeDetail);
        }

        private void OnItemDetailMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Same lookup as the volume tree, but for tariff rows; the presenter receives the
            // underlying TariffRow, not the view object.
            var row = (e.OriginalSource as FrameworkElement)?.DataContext as TariffRowViewObject;
            if (row != null)
                m_Presenter.OnRowSelected(row.TariffRow);
        }

        private void OnDispatcherShutdownStarted(object sender, EventArgs e)
        {
            // Viewers are set to null after disposal so a second shutdown notification cannot
            // dispose them again; the presenter is disposed but the field is kept.
            if(ChapterPdfViewer != null)
            {
                ChapterPdfViewer.Dispose();
                ChapterPdfViewer = null;
            }

            if(VolumePdfViewer != null)
            {
                VolumePdfViewer.Dispose();
                VolumePdfViewer = null;
            }

            if(Presenter != null)
            {
                Presenter.Dispose();
            }
        }

        /// <summary>
        /// Expanding an item is treated like selecting it. The flag is set around the call so
        /// expansions made inside the selection logic do not come back here.
        /// </summary>
        private void OnChapterTreeViewItemExpanded(object sender, RoutedEventArgs e)
        {
            if(m_SupressExpandEventHandler)
                return;
            m_SupressExpandEventHandler = true;
            OnChapterTreeViewItemSelected(sender, e);
            m_SupressExpandEventHandler = false;
        }

        private void OnChapterTreeViewItemSelected(object sender, RoutedEventArgs e)
        {
            var selectedTreeItem = (TreeViewItem)e.OriginalSource;
            if(selectedTreeItem == null)
                return;
            var chapterTreeView = (TreeView) sender;
            // The template part name is looked up as it stands; if found, the tree is scrolled
            // fully left so deep nesting does not leave the text cut off on the left.
            var scrollViewer = chapterTreeView.Template.FindName("_tv_scrollviewer_", chapterTreeView) as ScrollViewer;
            if(scrollViewer != null)
                scrollViewer.ScrollToLeftEnd();
            var chapter = selectedTreeItem.DataContext as ChapterRowViewObject;
            if (chapter != null)
            {
                // Accordion behaviour for non-subheading rows: the selected item is expanded and
                // every other expanded item in the tree, nested ones included, is collapsed, all
                // under the guard flag.
                if (!chapter.IsSubHeading)
                {
                    m_SupressExpandEventHandler = true;
                    selectedTreeItem.IsExpanded = true;
                    var otherExpandedItems = FindUnexpandedTopLevelTreeViewItems(chapterTreeView);
                    foreach (var item in otherExpandedItems)
                    {
                        if (item != selectedTreeItem && item.IsExpanded)
                            item.IsExpanded = false;
                    }
                    m_SupressExpandEventHandler = false;
                }
                selectedTreeItem.BringIntoView();
                m_Presenter.ChapterDetailObjectSelectedInChapterList(chapter);
            }
        }

        /// <summary>
        /// Despite the name, it returns every TreeViewItem in the visual subtree, expanded or not
        /// and at any depth, in depth-first order; only a null input returns null.
        /// </summary>
        private static List<TreeViewItem> FindUnexpandedTopLevelTreeViewItems(Visual visualElement)
        {
            if(visualElement == null)
                return null;

            var children = new List<TreeViewItem>();
            var frameworkElement = visualElement as FrameworkElement;
            // Applying the template first makes its visual children exist, so GetChildrenCount
            // does not report zero for a control whose template has not been built yet.
            if(frameworkElement != null)
                frameworkElement.ApplyTemplate();
            var numVisualChildren = VisualTreeHelper.GetChildrenCount(visualElement);
            for(var i = 0; i < numVisualChildren; i++)
            {
                var v = VisualTreeHelper.GetChild(visualElement, i) as Visual;
                var tvi = v as TreeViewItem;
                if(tvi != null)
                {
                    children.Add(tvi);
                }

                foreach(var childItem in FindUnexpandedTopLevelTreeViewItems(v))
                {
                    children.Add(childItem);
                }
            }

            return children;
        }

        public void SetFocusOnChapter(ChapterRowViewObject chapter, ChapterRowViewObject subHeading)
        {
            // The subheading container comes from the chapter's own generator. If the chapter has
            // only just been expanded here, that container may not exist yet, and the method
            // returns without selecting anything.
            var test = treChapterList.ItemContainerGenerator.ContainerFromItem(chapter) as TreeViewItem;
            if (test == null)
                return;
            if (!test.IsExpanded)
                test.IsExpanded = true;
            var treeViewItem = test.ItemContainerGenerator.ContainerFromItem(subHeading) as TreeViewItem;
            if(treeViewItem == null) 
                return;

            // Skipping an item that is already selected avoids setting IsSelected again on it.
            if(treChapterList.SelectedItem == subHeading)
                return;

            treeViewItem.IsSelected = true;
        }

        public void SetFocusToTariffBrowser()
        {
            grdTariffBrowser.Focus();
        }

        public void OnChaptersLoaded()
        {
            // Each realized top-level chapter item is expanded and then collapsed, so it ends
            // collapsed after passing through the expanded state; items without a generated
            // container are skipped.
            var expand = true;
            foreach (var data in treChapterList.Items)
            {
                var item = treChapterList.ItemContainerGenerator.ContainerFromItem(data) as TreeViewItem;
                if (item != null)
                    item.IsExpanded = expand;
            }
            foreach (var data in treChapterList.Items)
            {
                var item = treChapterList.ItemContainerGenerator.ContainerFromItem(data) as TreeViewItem;
                if (item != null)
                    item.IsExpanded = !expand;
            }

            // The rest of the start-up work waits for a layout pass in which the chapters tab is
            // actually visible.
            tabChapter.LayoutUpdated += HackToLoadAllChaptersInViewModelOnStart;
        }

        private void HackToLoadAllChaptersInViewModelOnStart(object sender, EventArgs e)
        {
            // Runs on every layout pass until the tab is visible, then detaches and rebuilds the
            // tab list in the order keyword, chapters, volumes.
            if(!tabChapter.IsReallyVisible())
                return;
            tabChapter.LayoutUpdated -= HackToLoadAllChaptersInViewModelOnStart;
            mainTabs.Items.Clear();
            mainTabs.Items.Add(tabKeyword);
            mainTabs.Items.Add(tabChapter);
            mainTabs.Items.Add(tabVolumes);
        }

        private void OnAdditionalInformationSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var args = e.Source as TabControl;
            var control = args;
            // SelectionChanged bubbles up from any nested selector, so the source must be the main
            // tab control itself and the selection the additional-information tab before the
            // presenter is asked to fetch.
            if (args != null && control == MainTabControl && (control.SelectedItem != null && control.SelectedItem == AdditionalInformationTab))
            {
                m_Presenter.GetChapterAdditionalInformation();
            }
        }
    }
}
