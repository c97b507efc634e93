/*
 * Declares the FSD calculation view object. It holds the authorised trader, expected and reported
 * counts, reporting periods and branch references, and notifies of changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Customs.CDS.FsdCalculation
{
    public interface IFsdCalculationViewObject : INotifyPropertyChanged
    {
        string OldDeclarations { get; set; }
        Guid? AuthorisedTraderId { get; set; }
        string AuthorisedTraderName { get; set; }
        IAccountLookup AuthorisedTraderAccount { get; set; }
        /// <summary>
        /// The expected and reported counts come in two pairs, one for each of the two count kinds
        /// named here.
        /// </summary>
        int NumberOfImyExpected { get; set; }
        int NumberOfImyReported { get; set; }
        int NumberOfImzExpected { get; set; }
        int NumberOfImzReported { get; set; }
        string ReportingPeriodToDisplay { get; set; }
        IList<ReportPeriodViewObject> ReportingPeriods { get; set; }
        BranchReferenceViewObject SelectedBranchReference { get; set; }
        IList<BranchReferenceViewObject> BranchReferences { get; set; }
        /// <summary>
        /// This display value is get-only, unlike the trader id, name and account above it.
        /// </summary>
        string AuthorisedTraderDisplayValue { get; }

        /// <summary>
        /// Takes CFSP warehouse default branch references from which the view object's branch
        /// reference list is built.
        /// </summary>
        void SetupBranchReferences(IList<ICdsCrmCfspWarehouseDefaultBranchReference> defaultDataBranchReferences);
    }
}
