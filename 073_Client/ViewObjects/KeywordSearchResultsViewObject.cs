/*
 * Holds keyword search results for binding, a derived ShowResults flag, and the row type each hit
 * is shown as. ShowResults is true only when no fetch is running and there is no error text, so
 * FetchingData and ErrorText both raise a change notice for it as well. SetSearchResultsDataSource
 * replaces the results, sets a message when the list is empty, and forwards changes of the view's
 * current item through CurrentChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Tariff.Client.ViewObjects
{
    public class KeywordSearchResultsViewObject : INotifyPropertyChanged
    {
        private readonly WrappedObservableCollection<KeywordSearchResultViewObject> m_SearchResults = new WrappedObservableCollection<KeywordSearchResultViewObject>();
        private bool m_FetchingData;
        private string m_ErrorText;

        public KeywordSearchResultsViewObject()
        {
            SearchResults = CollectionViewSource.GetDefaultView(m_SearchResults);
        }

        public bool FetchingData
        {
            get { return m_FetchingData; }
            set
            {
                m_FetchingData = value;
                RaisePropertyChanged("FetchingData");
                RaisePropertyChanged("ShowResults");
            }
        }

        public bool ShowResults
        {
            // FetchingData false with ErrorText null gives true; any error text, or a running
            // fetch, hides the results.
            get { return !FetchingData && String.IsNullOrEmpty(ErrorText); }
        }

        public string ErrorText
        {
            get { return m_ErrorText; }
            set
            {
                m_ErrorText = value;
                RaisePropertyChanged("ErrorText");
                RaisePropertyChanged("ShowResults");
            }
        }

        public ICollectionView SearchResults { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;
        public event Action<object, KeywordSearchResultViewObject> CurrentChanged;

        /// <summary>
        /// Emptying ErrorText makes ShowResults true again unless a fetch is running.
        /// </summary>
        public void ClearAll()
        {
            m_SearchResults.Clear();
            ErrorText = string.Empty;
        }

        /// <summary>
        /// An empty list sets the no-match message, but a non-empty list doesn't clear an earlier
        /// message; ClearAll does that.
        /// </summary>
        public void SetSearchResultsDataSource(IList<KeywordSearchResultViewObject> searchResults)
        {
            m_SearchResults.ReplaceAll(searchResults);

            if (!searchResults.Any())
            {
                ErrorText = "No items matched your search.";
            }
            
            // Removing before adding leaves exactly one subscription from this instance however
            // many times this runs.
            SearchResults.CurrentChanged -= OnSearchResultCurrentChanged;
            SearchResults.CurrentChanged += OnSearchResultCurrentChanged;
        }

        private void OnSearchResultCurrentChanged(object sender, EventArgs e)
        {
            // The current item may be null, for example when the view has no current position.
            RaiseCurrentChanged(SearchResults.CurrentItem as KeywordSearchResultViewObject);
        }

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private void RaiseCurrentChanged(KeywordSearchResultViewObject current)
        {
            if (CurrentChanged != null) 
                CurrentChanged(this, current);
        }
    }

    /// <summary>
    /// One search hit, either a chapter or, when ChapterSubHeadingNumber has a value, a sub-heading
    /// within that chapter.
    /// </summary>
    public class KeywordSearchResultViewObject : INotifyPropertyChanged
    {
        private int m_ChapterNumber;
        private int? m_ChapterSubHeadingNumber;
        private string m_Description;

        public int ChapterNumber
        {
            get { return m_ChapterNumber; }
            set
            {
                m_ChapterNumber = value;
                RaisePropertyChanged("ChapterNumber");
            }
        }

        public int? ChapterSubHeadingNumber
        {
            get { return m_ChapterSubHeadingNumber; }
            set
            {
                m_ChapterSubHeadingNumber = value;
                RaisePropertyChanged("ChapterSubHeadingNumber");
            }
        }

        public string Description
        {
            get { return m_Description; }
            set
            {
                m_Description = value;
                RaisePropertyChanged("Description");
            }
        }

        /// <summary>
        /// Numbers are padded to two digits: chapter 5 gives "Chapter: 05 Fish", and chapter 5
        /// sub-heading 3 gives "05 03: Fish"; setting the inputs raises no notice for this
        /// property.
        /// </summary>
        public string DisplayDescription
        {
            get
            {
                return !ChapterSubHeadingNumber.HasValue
                           ? string.Format("Chapter: {0} {1}", ChapterNumber.ToString("D2"), Description)
                           : string.Format("{0} {1}: {2}", ChapterNumber.ToString("D2"), ChapterSubHeadingNumber.Value.ToString("D2"), Description);
            }
        }

        /// <summary>
        /// True exactly when the hit is a sub-heading.
        /// </summary>
        public bool Indent { get { return ChapterSubHeadingNumber.HasValue; } }

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
