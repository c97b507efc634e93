/*
 * Holds the form state of the FSD calculation screen: the chosen authorised trader and reporting
 * period, the ISD and ISW expected and reported counts, and the branch references offered for the
 * trader together with the one picked. The presenter subscribes to PropertyChanged and reads these
 * values when it validates, calculates and builds the supplementary information.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using Omu.ValueInjecter;
using PostSharp.Aspects;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation
{
    internal class FsdCalculationViewObject : IFsdCalculationViewObject, INotifyPropertyChanged
    {
        public string OldDeclarations { get; set; }
        public Guid? AuthorisedTraderId { get; set; }
        public string AuthorisedTraderName { get; set; }
        public IAccountLookup AuthorisedTraderAccount { get; set; }
        public int NumberOfIsdExpected { get; set; }
        public int NumberOfIsdReported { get; set; }
        public int NumberOfIswExpected { get;set; }
        public int NumberOfIswReported { get; set; }
        public DateTime? ReportingPeriod { get; set; }
        /// <summary>
        /// Starts empty, so until a trader with branch references is set there is nothing to
        /// choose.
        /// </summary>
        public IList<BranchReferenceViewObject> BranchReferences { get; set; } = new List<BranchReferenceViewObject>();
        
        private BranchReferenceViewObject m_SelectedBranchReference;

        public BranchReferenceViewObject SelectedBranchReference { get { 
                return m_SelectedBranchReference; 
            } set { 
                m_SelectedBranchReference = value;
            } } 
        

        /// <summary>
        /// Replaces the list rather than appending to it. It clears first, then wraps each CRM
        /// branch reference in a BranchReferenceViewObject, keeping input order.
        /// </summary>
        public void SetupBranchReferences(IList<ICrmBranchReference> branchReferences) 
        {
            BranchReferences.Clear();
            foreach (var branchReference in branchReferences)
            {
                BranchReferences.Add(new BranchReferenceViewObject(branchReference));
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

    }     
}
