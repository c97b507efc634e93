/*
 * Declares the running-total calculator's members: the reporting period and trader id to set,
 * StartCountingTotals to attach to a view object and grid rows, and StopCountingTotals and
 * HostClosed to detach.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.FsdCalculation
{
    public interface IFsdRunningTotalCalculator
    {
        DateTime SelectedReportingPeriod { get; set; }
        Guid SelectedAuthorisedTraderId { get; set; }
        void StartCountingTotals(IFsdCalculationViewObject viewObject, IList<FinalSupplementaryDeclarationGridViewObject> gridRows);
        void StopCountingTotals();
        void HostClosed();
    }
}
