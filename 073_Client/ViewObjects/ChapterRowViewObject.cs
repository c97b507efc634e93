/*
 * Wraps a customs tariff chapter heading as a bindable tree node and raises PropertyChanged for
 * the display properties that derive from its state. The first time SubHeadingsVisible is set, the
 * load status moves from NotLoaded to Loading and LazyLoadChapterSubHeadings is raised so a
 * subscriber can supply the children. SetSubHeadings then fills SubHeadings and marks the status
 * Loaded, which hides the loading notification. Each change to SubHeadings points every child's
 * parent link back to this node. Select uses those links to expand every ancestor up to the root
 * before it selects the node.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Data;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;

namespace CYRETIX.Sequoia.Tariff.Client.ViewObjects
{
    /// <summary>
    /// This class is used to populate the repeater control in the FullTariff module which displays a list of headings.
    /// </summary>
    public class ChapterRowViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// NotLoaded lets the next SubHeadingsVisible set request a lazy load, Loading stops a
        /// second request, and Loaded hides the loading notification.
        /// </summary>
        public enum SubHeadingsLoadingStatus { NotLoaded, Loading, Loaded };

        private readonly IChapterHeading m_ChapterRow;
        private bool m_SubHeadingsVisible;
        private SubHeadingsLoadingStatus m_SubHeadingsLoadedStatus;

        private bool m_IsSelected;
        private bool m_IsExpanded;
        /// <summary>
        /// Set only by OnSubHeadingsCollectionChanged on the parent, and followed upward by
        /// MakeVisible.
        /// </summary>
        private ChapterRowViewObject m_Parent;

        public int ChapterNumber => m_ChapterRow.ChapterNumber;
        public int? ChapterSubHeadingNumber => m_ChapterRow.ChapterSubHeadingNumber;

        /// <summary>
        /// Presentation display number
        /// </summary>
        public string ChapterDisplayNumber => ChapterNumber.ToString("D2");

        /// <summary>
        /// For chapter 7, subheading 3 with description "Cars" this gives "07 03: Cars", otherwise
        /// "Chapter: 07"; IsSubHeading must only be true when ChapterSubHeadingNumber has a value,
        /// or Value throws.
        /// </summary>
        public string ChapterSuffixedDisplayNumber => IsSubHeading ? $"{ChapterNumber.ToString("D2")} {ChapterSubHeadingNumber.Value.ToString("D2")}: {ChapterHeading.Description}" : 
            $"Chapter: {ChapterDisplayNumber}";

        public string Title => string.Format("Chapter {0}: {1}", ChapterDisplayNumber, m_ChapterRow.Description);

        /// <summary>
        /// Notes for the chapter
        /// </summary>
        public string ChapterNotes { get; set; }
        /// <summary>
        /// Notes for the associated section
        /// </summary>
        public string SectionNotes { get; set; }

        public IChapterHeading ChapterHeading => m_ChapterRow;
        public bool IsSubHeading { get; set; }

        /// <summary>
        /// This controls the visibility of the child chapter rows
        /// </summary>
        public bool SubHeadingsVisible
        {
            get
            {
                return m_SubHeadingsVisible;
            }
            set
            {
                m_SubHeadingsVisible = value;
                // ExpandButtonCaption and LoadingNotificationVisible are computed from this flag,
                // so their bindings need their own change notices.
                RaisePropertyChanged(this.GetMemberName(x => x.SubHeadingsVisible));
                RaisePropertyChanged(this.GetMemberName(x => x.ExpandButtonCaption));
                RaisePropertyChanged(this.GetMemberName(x => x.LoadingNotificationVisible));
                // The request fires on any set while NotLoaded, even a set to false; afterwards
                // the status is Loading or Loaded, so later toggles never request again, and with
                // no subscriber it stays Loading until SetSubHeadings runs.
                if (SubHeadingsLoadedStatus == SubHeadingsLoadingStatus.NotLoaded)
                {
                    SubHeadingsLoadedStatus = SubHeadingsLoadingStatus.Loading;
                    if (LazyLoadChapterSubHeadings != null)
                    {
                        LazyLoadChapterSubHeadings(this);
                    }
                }
            }
        }
        public SubHeadingsLoadingStatus SubHeadingsLoadedStatus
        {
            get
            {
                return m_SubHeadingsLoadedStatus;
            }
            set
            {
                m_SubHeadingsLoadedStatus = value;
                // LoadingNotificationVisible depends on the status, so its binding is refreshed
                // here.
                RaisePropertyChanged(this.GetMemberName(x => x.LoadingNotificationVisible));
            }
        }

        public bool LoadingNotificationVisible
        {
            get
            {
                // True only while children are shown and have not yet been loaded, e.g. after
                // expanding and before SetSubHeadings.
                return (SubHeadingsLoadedStatus != SubHeadingsLoadingStatus.Loaded) && (SubHeadingsVisible);
            }
        }

        /// <summary>
        /// Contains the Chapter rows for a particular chapter
        /// </summary>
        public ObservableCollection<ChapterRowViewObject> SubHeadings { get; set; }
        /// <summary>
        /// WPF's default view over SubHeadings, taken once in the constructor, so sorting or
        /// filtering on it applies to every binding that uses the collection's default view.
        /// </summary>
        public ICollectionView DisplaySubHeadings { get; set; }
        public string ExpandButtonCaption
        {
            get
            {
                return !SubHeadingsVisible ? "+" : "-";
            }
        }

        /// <summary>
        /// True if this node is selected in the tree
        /// </summary>
        public bool IsSelected
        {

            get { return m_IsSelected; }
            set
            {
                m_IsSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// True if this node is expanded  in the tree
        /// </summary>
        public bool IsExpanded
        {
            get { return m_IsExpanded; }
            set
            {
                m_IsExpanded = value;
                RaisePropertyChanged("IsExpanded");
            }
        }

        public ChapterRowViewObject(IChapterHeading row)
        {
            m_ChapterRow = row;
            SubHeadings = new ObservableCollection<ChapterRowViewObject>();
            // Subscribed before any child is added, so every child added later gets its parent
            // link.
            SubHeadings.CollectionChanged += OnSubHeadingsCollectionChanged;
            DisplaySubHeadings = CollectionViewSource.GetDefaultView(SubHeadings);
        }

        /// <summary>
        /// Clear and each Add raise CollectionChanged, which relinks the children; the status is
        /// set to Loaded only after all items are added.
        /// </summary>
        public void SetSubHeadings(IEnumerable<ChapterRowViewObject> subHeadingData)
        {
            SubHeadings.Clear();
            foreach (var chapterRowViewObject in subHeadingData)
            {
                SubHeadings.Add(chapterRowViewObject);
            }
            SubHeadingsLoadedStatus = SubHeadingsLoadingStatus.Loaded;
        }

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Runs for every kind of change and relinks all current children, not just new ones;
        /// removed children keep their old parent link.
        /// </summary>
        private void OnSubHeadingsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (var subHeading in SubHeadings)
            {
                subHeading.m_Parent = this;
            }
        }
        /// <summary>
        /// Ancestors are expanded first so the selected node is reachable in the tree when
        /// IsSelected is raised.
        /// </summary>
        public void Select()
        {
            MakeVisible();
            IsSelected = true;
        }
        /// <summary>
        /// Recurses to the root and then sets IsExpanded on each node on the way back down, ending
        /// with this one; SubHeadingsVisible and lazy loading are not touched.
        /// </summary>
        private void MakeVisible()
        {
            if (m_Parent != null)
            {
                m_Parent.MakeVisible();
            }

            IsExpanded = true;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// This is used to signal to a lazy loader that subheadings are needed for this chapter heading.
        /// </summary>
        public event Action<ChapterRowViewObject> LazyLoadChapterSubHeadings;
    }
}
