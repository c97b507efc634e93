/*
 * Declares a running-total calculator keyed by a reporting period and an authorised trader id.
 * Counting is started against a view object and its grid rows and can be stopped. Late
 * supplementary information is exposed read-only.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Customs.CDS.FsdCalculation
{
    public interface IFsdRunningTotalCalculator
    {
        DateTime SelectedReportingPeriod { get; set; }
        Guid SelectedAuthorisedTraderId { get; set; }
        IList<DeclarationInformation> LateSupplementaryInformation { get; }
        void StartCountingTotals(IFsdCalculationViewObject viewObject, IList<FinalSupplementaryDeclarationGridViewObject> gridRows);
        void StopCountingTotals();
        void HostClosed();
    }
}
