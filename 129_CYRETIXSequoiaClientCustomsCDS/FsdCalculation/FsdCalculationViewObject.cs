/*
 * Holds the bindable state of the final supplementary declaration calculation screen: the chosen
 * authorised trader, reporting period, branch reference and the expected and reported counts. Each
 * notifying setter stores its value and calls OnPropertyChanged, which marks the object dirty and
 * raises PropertyChanged. The presenter listens for that event to reset its calculated state.
 * AuthorisedTraderId, AuthorisedTraderName, ReportingPeriods and the two branch properties are
 * plain auto-properties, so changing them neither raises an event nor sets IsDirty.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.FsdCalculation
{
    public class FsdCalculationViewObject : IHasDirtyData, IFsdCalculationViewObject, System.ComponentModel.INotifyPropertyChanged
    {
        private IAccountLookup m_AuthorisedTraderAccount;
        private string m_ReportingPeriodToDisplay;
        private int m_NumberOfImyExpected;
        private int m_NumberOfImyReported;
        private int m_NumberOfImzExpected;
        private int m_NumberOfImzReported;
        private string m_OldDeclarations;

        /// <summary>
        /// Set to true by every notifying setter, including the zero assignments in the
        /// constructor, so a new instance already reports dirty.
        /// </summary>
        public bool IsDirty { get; set; }

        public string OldDeclarations
        {
            get { return m_OldDeclarations; }
            set
            {
                m_OldDeclarations = value;
                OnPropertyChanged("OldDeclarations");
            }
        }

        public Guid? AuthorisedTraderId { get; set; }
        public string AuthorisedTraderName { get; set; }

        public IAccountLookup AuthorisedTraderAccount
        {
            get { return m_AuthorisedTraderAccount; }
            set
            {
                m_AuthorisedTraderAccount = value;
                // The derived display value is announced before the account itself. Bound controls
                // showing the "Name [ShortCode]" text therefore refresh whenever the account
                // changes, even though that property has no setter.
                OnPropertyChanged("AuthorisedTraderDisplayValue");
                OnPropertyChanged("AuthorisedTraderAccount");
            }
        }

        public int NumberOfImyExpected
        {
            get { return m_NumberOfImyExpected; }
            set
            {
                m_NumberOfImyExpected = value;
                OnPropertyChanged("NumberOfImyExpected");
            }
        }

        public int NumberOfImyReported
        {
            get { return m_NumberOfImyReported; }
            set
            {
                m_NumberOfImyReported = value;
                OnPropertyChanged("NumberOfImyReported");
            }
        }

        public int NumberOfImzExpected
        {
            get { return m_NumberOfImzExpected; }
            set
            {
                m_NumberOfImzExpected = value;
                OnPropertyChanged("NumberOfImzExpected");
            }
        }

        public int NumberOfImzReported
        {
            get { return m_NumberOfImzReported; }
            set
            {
                m_NumberOfImzReported = value;
                OnPropertyChanged("NumberOfImzReported");
            }
        }

        public string ReportingPeriodToDisplay
        {
            get { return m_ReportingPeriodToDisplay; }
            set
            {
                m_ReportingPeriodToDisplay = value;
                OnPropertyChanged("ReportingPeriodToDisplay");
            }
        }

        /// <summary>
        /// Filled by the presenter with month-name-and-year texts. The chosen text is stored in
        /// ReportingPeriodToDisplay and parsed back into a date later.
        /// </summary>
        public IList<ReportPeriodViewObject> ReportingPeriods { get; set; } 

        public BranchReferenceViewObject SelectedBranchReference { get; set; } 

        public FsdCalculationViewObject()
        {
            // Each assignment goes through its setter, so construction raises four PropertyChanged
            // events (before any handler is attached) and leaves IsDirty true.
            NumberOfImyReported = 0;
            NumberOfImyExpected = 0;
            NumberOfImzExpected = 0;
            NumberOfImzReported = 0;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The object is marked dirty even when no one is subscribed, and whether or not the
            // value actually changed.
            IsDirty = true;

            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public string AuthorisedTraderDisplayValue
        {
            get
            {
                // With no account the display is null rather than an empty bracket pair, so the
                // lookup editor shows nothing.
                if (AuthorisedTraderAccount == null)
                {
                    return null;
                }

                // For an account named Name with short code AC01 this yields "Name [AC01]". The
                // presenter's RetrieveShortCodeFromFilterQuery takes the text between the last
                // brackets back out of a filter typed in this form.
                return string.Format("{0} [{1}]", AuthorisedTraderAccount.Name, AuthorisedTraderAccount.ShortCode);
            }
        }

        public IList<BranchReferenceViewObject> BranchReferences { get; set; } = new List<BranchReferenceViewObject>();

        /// <summary>
        /// Replaces the list contents in place rather than assigning a new list, so anything
        /// holding the existing list sees the new entries. A null argument makes the foreach throw.
        /// </summary>
        public void SetupBranchReferences(IList<ICdsCrmCfspWarehouseDefaultBranchReference> branchReferences)
        {
            BranchReferences.Clear();

            foreach (var reference in branchReferences)
            {
                BranchReferences.Add(new BranchReferenceViewObject(reference));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }

    public class ReportPeriodViewObject
    {
        public string ReportPeriodDate { get; set; }
    }
}
