/*
 * Keeps import declaration totals for a final supplementary declaration current as grid rows are
 * ticked or unticked. StartCountingTotals attaches a PropertyChanged handler to each row and
 * computes the totals once. After that, only changes to the property named by
 * m_CheckedStatusPropertyName trigger RecalculateTotals. RecalculateTotals recounts every included
 * row and writes four counts and a text summary to the view object. Rows whose tax point falls
 * before the selected reporting month are gathered per type category and month, in a list that
 * persists across recalculations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

// ReSharper disable CheckNamespace
namespace CYRETIX.Sequoia.Client.Customs.CDS.FsdCalculation
// ReSharper restore CheckNamespace
{
    public class FsdRunningTotalCalculator : IFsdRunningTotalCalculator
    {
        private IFsdCalculationViewObject m_ViewObject;
        private IList<FinalSupplementaryDeclarationGridViewObject> m_GridRowsToMonitor;

        /// <summary>
        /// Derived from the Include lambda once, in the constructor, and compared against
        /// PropertyName on every change notification.
        /// </summary>
        private readonly string m_CheckedStatusPropertyName;

        public DateTime SelectedReportingPeriod { get; set; }

        public Guid SelectedAuthorisedTraderId { get; set; }

        public IList<DeclarationInformation> LateSupplementaryInformation
        {
            get
            {
                return m_LateSupplementaryInformation;
            }
        }

        /// <summary>
        /// Entries are added but never removed; RecalculateTotals only sets their counts to zero.
        /// The LateSupplementaryInformation property hands out this same list.
        /// </summary>
        private readonly IList<DeclarationInformation> m_LateSupplementaryInformation = new List<DeclarationInformation>(); 

        public FsdRunningTotalCalculator()
        {
            m_CheckedStatusPropertyName = Utilities.GetMemberName<FinalSupplementaryDeclarationGridViewObject>(x => x.Include);
        }

        public void StartCountingTotals(IFsdCalculationViewObject viewObject, IList<FinalSupplementaryDeclarationGridViewObject> gridRows)
        {
            m_ViewObject = viewObject;
            m_GridRowsToMonitor = gridRows;

            foreach (var row in m_GridRowsToMonitor)
            {
                // Removing the handler first means that calling StartCountingTotals again with the
                // same rows leaves one handler per row, not two. Rows of a previously monitored
                // list stay attached unless StopCountingTotals ran first.
                row.PropertyChanged -= OnGridViewObjectPropertyChanged;
                row.PropertyChanged += OnGridViewObjectPropertyChanged;
            }

            RecalculateTotals();
        }

        public void StopCountingTotals()
        {
            if (m_GridRowsToMonitor == null)
            {
                return;
            }

            foreach (var row in m_GridRowsToMonitor)
            {
                row.PropertyChanged -= OnGridViewObjectPropertyChanged;
            }
        }

        public void HostClosed()
        {
            StopCountingTotals();
            // Handlers are removed before the references are dropped, so no later row change
            // reaches RecalculateTotals with a null view object.
            m_ViewObject = null;
            m_GridRowsToMonitor = null;
        }

        private void OnGridViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == m_CheckedStatusPropertyName)
            {
                RecalculateTotals();
            }
        }

        private void RecalculateTotals()
        {
            // This is the first day of the selected month: a period on the 17th gives the 1st of
            // that month. An unset period gives the first day of year 1, so no row counts as late.
            var reportMonthStart = new DateTime(SelectedReportingPeriod.Year, SelectedReportingPeriod.Month, 1);

            int countOfReportedDirectImports = 0;
            int countOfExpectedDirectImports = 0;
            int countOfReportedSimplifiedImports = 0;
            int countOfExpectedSimplifiedImports = 0;

            foreach (var oldDeclaration in m_LateSupplementaryInformation)
            {
                oldDeclaration.DeclarationCount = 0;
            }

            // Every included row needs a non-null DeclarationType, because EndsWith is called on
            // it.
            foreach (var selectedObject in from x in m_GridRowsToMonitor where x.Include select x)
            {
                // For example, with the report month starting on the 1st: an IMY row taxed in the
                // previous month goes to the late list, and one taxed this month adds 1 to both
                // direct counts. A type ending in neither Y nor Z adds only to the direct expected
                // count.
                if ((selectedObject.DeclarationType.EndsWith("Y", StringComparison.InvariantCultureIgnoreCase)
                    || selectedObject.DeclarationType.EndsWith("Z", StringComparison.InvariantCultureIgnoreCase))
                    && selectedObject.TaxPoint < reportMonthStart)
                {
                    GetOldDeclarationCount(selectedObject);
                }
                else if (selectedObject.DeclarationType.EndsWith("Y", StringComparison.OrdinalIgnoreCase))
                {
                    ++countOfExpectedDirectImports; 
                    ++countOfReportedDirectImports;
                }
                else if (selectedObject.DeclarationType.EndsWith("Z", StringComparison.OrdinalIgnoreCase))
                {
                    ++countOfExpectedSimplifiedImports; 
                    ++countOfReportedSimplifiedImports;
                }
                else
                {
                    ++countOfExpectedDirectImports;
                }
            }

            m_ViewObject.NumberOfImyReported = countOfReportedDirectImports;
            m_ViewObject.NumberOfImyExpected = countOfExpectedDirectImports;
            m_ViewObject.NumberOfImzReported = countOfReportedSimplifiedImports;
            m_ViewObject.NumberOfImzExpected = countOfExpectedSimplifiedImports;

            var oldDeclarationStringBuilder = new StringBuilder();
            // Sorted by type, then by tax point date. Entries whose count is now zero are still
            // appended, each through its own ToString.
            foreach (var item in m_LateSupplementaryInformation.OrderBy(x => x.DeclarationType).ThenBy(x => x.TaxPointDate))
            {
                oldDeclarationStringBuilder.Append(item);
                oldDeclarationStringBuilder.Append(Environment.NewLine);
            }
            m_ViewObject.OldDeclarations = oldDeclarationStringBuilder.ToString();
        }

        private void GetOldDeclarationCount(IFinalSupplementaryDeclarationGridViewObject selectedObject)
        {
            var selectedDeclarationTaxPoint = selectedObject.TaxPoint;
            // The third character is the category, so IMY gives Y. Types of two characters or
            // fewer give an empty string, and EndsWith matches that on every entry of the same
            // month.
            var declarationTypeCategory = selectedObject.DeclarationType.Length > 2 ?
                                              selectedObject.DeclarationType.Substring(2, 1) : string.Empty;

            // Finds one entry per category and calendar month; two late IMY rows from the same
            // month give a single entry with count 2.
            var oldDeclaration =
                m_LateSupplementaryInformation.Where(
                    oldDecln => oldDecln.DeclarationType.EndsWith(declarationTypeCategory, StringComparison.OrdinalIgnoreCase)
                        && oldDecln.TaxPointDate.Year == selectedDeclarationTaxPoint.Year
                        && oldDecln.TaxPointDate.Month == selectedDeclarationTaxPoint.Month).FirstOrDefault();

            if (oldDeclaration == null)
            {
                m_LateSupplementaryInformation.Add(new DeclarationInformation
                {
                    DeclarationType = selectedObject.DeclarationType,
                    DeclarationCount = 1,
                    TaxPointDate = selectedDeclarationTaxPoint
                });
            }
            else
            {
                ++oldDeclaration.DeclarationCount;
            }
        }
    }
}
