/*
 * Keeps running totals of the checked grid rows for one reporting month and writes them into a
 * view object. StartCountingTotals stores the view object and rows, subscribes to each row's
 * PropertyChanged and counts once. After that, any change to a row's CheckedStatus triggers a full
 * recount. ISD-side totals take ISD, SFD, ICR and IFD rows, while ISW rows have their own totals.
 * ISD or ISW rows with a tax point before the month but accepted within it or later are grouped as
 * late entries per type and month. StopCountingTotals unsubscribes, and HostClosed also drops both
 * references, so StartCountingTotals must be called again before any further counting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation
{

    public class FsdRunningTotalCalculator : IFsdRunningTotalCalculator
    {
        private IFsdCalculationViewObject m_ViewObject;
        private IList<IFsdCalculationGridViewObject> m_GridRowsToMonitor;
        /// <summary>
        /// Resolved once from the lambda, so the handler compares against the real member name of
        /// CheckedStatus.
        /// </summary>
        readonly string m_CheckedStatusPropertyName;

        private const string IsdDeclarationType = "ISD";
        private const string IswDeclarationType = "ISW";
        private const string SfdDeclarationType = "SFD";
        private const string IfdDeclarationType = "IFD";
        private const string IcrDeclarationType = "ICR";

        public DateTime SelectedReportingPeriod { get; set; }
        public Guid SelectedAuthorisedTraderId { get; set; }

        /// <summary>
        /// Entries here are never removed, only zeroed at each recount, so a type and month seen
        /// once stays listed, with count 0 if its rows are later unchecked.
        /// </summary>
        private readonly IList<DeclarationInformation> m_LateSupplementaryInformation = new List<DeclarationInformation>();
        public IList<DeclarationInformation> LateSupplementaryInformation
        {
            get { return m_LateSupplementaryInformation; }
        }


        public FsdRunningTotalCalculator()
        {
            m_CheckedStatusPropertyName = CYRETIX.Common.Utilities.GetMemberName<IFsdCalculationGridViewObject>(x => x.CheckedStatus);
        }

        public void StartCountingTotals(IFsdCalculationViewObject viewObject, IList<IFsdCalculationGridViewObject> gridRows)
        {
            m_ViewObject = viewObject;
            m_GridRowsToMonitor = gridRows;
            foreach (IFsdCalculationGridViewObject viewObj in m_GridRowsToMonitor)
            {
                //make sure we don't have multiple subscriptions
                viewObj.PropertyChanged -= OnGridViewObjectPropertyChanged;
                // Removing a handler that is not attached does nothing, so the first call is
                // harmless and repeat calls with the same rows still leave one subscription per
                // row.
                viewObj.PropertyChanged += OnGridViewObjectPropertyChanged;
            }
            // Counting once straight away lets the view show totals before any checkbox changes.
            RecalculateTotals();
        }

        public void StopCountingTotals()
        {
            // The null check lets this run before any start or after HostClosed without failing.
            if (m_GridRowsToMonitor != null)
            {
                foreach (IFsdCalculationGridViewObject viewObj in m_GridRowsToMonitor)
                {
                    viewObj.PropertyChanged -= OnGridViewObjectPropertyChanged;
                }
            }
        }

        public void HostClosed()
        {
            StopCountingTotals();
            // Cleared only after unsubscribing, so no row event can reach RecalculateTotals while
            // these fields are null.
            m_ViewObject = null;
            m_GridRowsToMonitor = null;
        }

        private void OnGridViewObjectPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Other property changes are ignored; only checking or unchecking a row changes the
            // totals.
            if (e.PropertyName == m_CheckedStatusPropertyName)
            {
                //update the totals
                RecalculateTotals();
            }
        }

        private void RecalculateTotals()
        {
            // Only the year and month are kept: a period of the 17th at 14:00 becomes the 1st of
            // that month at midnight, so ">= period" means "in that month or later".
            DateTime period = new DateTime(SelectedReportingPeriod.Year, SelectedReportingPeriod.Month, 1);

            int numberOfIsdReported = 0;
            int numberOfIsdExpected = 0;
            int numberOfIswReported = 0;
            int numberOfIswExpected = 0;
            //Reset the old declarations count
            foreach (DeclarationInformation oldDeclarations in LateSupplementaryInformation)
            {
                // Counts are reset but entries are kept, so GetOldDeclarationCount below
                // increments the same objects again.
                oldDeclarations.DeclarationCount = 0;
            }

            // Unchecked rows add to no total and no late entry.
            foreach (IFsdCalculationGridViewObject vo in m_GridRowsToMonitor.Where(x => x.CheckedStatus))
            {
                if (vo.DeclarationType == IsdDeclarationType ||
                    vo.DeclarationType == SfdDeclarationType ||
                    vo.DeclarationType == IcrDeclarationType || // Counted = Reported + Outstanding = Expected
                    vo.DeclarationType == IfdDeclarationType)
                {
                    if (vo.TaxPoint >= period)
                    {
                        numberOfIsdExpected++;
                        if (vo.AcceptanceTime.HasValue)
                        {
                            // SFD, IFD and ICR rows add to ISD expected but never to ISD reported.
                            // For example, an ISD row with tax point and acceptance both in the
                            // month counts 1 expected and 1 reported, while an SFD row with the
                            // same times counts 1 expected and 0 reported.
                            if (vo.AcceptanceTime.Value >= period &&
                                vo.DeclarationType != SfdDeclarationType &&
                                vo.DeclarationType != IfdDeclarationType &&
                                vo.DeclarationType != IcrDeclarationType)
                            {
                                numberOfIsdReported++;
                            }
                        }
                    }
                }
                // ISW rows only feed their own pair of totals; no type matches both blocks.
                if (vo.DeclarationType == IswDeclarationType)
                {
                    if (vo.TaxPoint >= period)
                    {
                        numberOfIswExpected++;
                        if (vo.AcceptanceTime.HasValue)
                        {
                            if (vo.AcceptanceTime.Value >= period)
                            {
                                numberOfIswReported++;
                            }
                        }
                    }
                }

                // Each call acts only on rows of its own type, so at most one of the two does
                // work, and SFD, IFD and ICR rows never become late entries.
                GetOldDeclarationCount(IsdDeclarationType, vo, period);
                GetOldDeclarationCount(IswDeclarationType, vo, period);
            }
            m_ViewObject.NumberOfIsdReported = numberOfIsdReported;
            m_ViewObject.NumberOfIsdExpected = numberOfIsdExpected;
            m_ViewObject.NumberOfIswReported = numberOfIswReported;
            m_ViewObject.NumberOfIswExpected = numberOfIswExpected;

            //Populate the Label with the old Declaration Information
            StringBuilder sb = new StringBuilder();

            // Sorting by type and then tax point lists ISD entries before ISW and each type's
            // months in ascending order. Each entry's ToString result goes on its own line,
            // zero-count entries included.
            foreach (DeclarationInformation info in m_LateSupplementaryInformation.OrderBy(x => x.DeclarationType).ThenBy(x => x.TaxPointDate))
            {
                sb.Append(info);
                sb.Append(Environment.NewLine);
            }
            m_ViewObject.OldDeclarations = sb.ToString();
        }

        private void GetOldDeclarationCount(string declarationType, IFsdCalculationGridViewObject selectedObject, DateTime currentMonth)
        {
            // A row is late only when its tax point is before the month and it has an acceptance
            // time in that month or later; rows with no acceptance time are skipped.
            if (selectedObject.DeclarationType == declarationType && selectedObject.TaxPoint < currentMonth)
            {
                if (selectedObject.AcceptanceTime.HasValue)
                {
                    if (selectedObject.AcceptanceTime.Value >= currentMonth)
                    {
                        DateTime selectedDeclarationTaxPoint = selectedObject.TaxPoint;
                        // Grouped by type and by the year and month of the tax point, ignoring the
                        // day. Two ISD rows with tax points on the 3rd and the 20th of the same
                        // earlier month give one entry with count 2, dated by whichever row came
                        // first.
                        DeclarationInformation existingDeclaration =
                            m_LateSupplementaryInformation.Where(oldDecln =>
                            oldDecln.DeclarationType == declarationType &&
                            oldDecln.TaxPointDate.Year == selectedDeclarationTaxPoint.Year &&
                            oldDecln.TaxPointDate.Month == selectedDeclarationTaxPoint.Month).FirstOrDefault();
                        if (existingDeclaration == null)
                        {
                            m_LateSupplementaryInformation.Add(new DeclarationInformation()
                            {
                                DeclarationType = declarationType,
                                DeclarationCount = 1,
                                TaxPointDate = selectedDeclarationTaxPoint
                            });
                        }
                        else
                        {
                            // This count was zeroed at the start of the recount, so it ends equal
                            // to the number of matching checked rows.
                            existingDeclaration.DeclarationCount++;
                        }
                    }
                }
            }
        }
    }
}
