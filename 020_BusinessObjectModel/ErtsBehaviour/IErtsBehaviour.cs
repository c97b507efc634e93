/*
 * Defines ERTS inventory behaviour: deleting, adding and removing subordinate records, arriving a
 * pre-arrival record, deleting splits, setting status, and converting between consolidation and
 * basic. CanDelete answers with a bool. The conversion and goods-receipt checks return lists of
 * failed validation results. DetermineSplitDeletionScope yields the DeleteSplits value that
 * DeleteSplit accepts.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsBehaviour
{
    internal interface IErtsBehaviour
    {
        string ValidationContext { get; }
        void Delete();
        bool CanDelete();
        List<ErtsInventory> AddSubordinate();
        void RemoveSubordinate(ErtsInventory subordinateRecord);
        void ArrivePreArrival(DateTime dateOfArrival, bool firstCall);
        DeleteSplits DetermineSplitDeletionScope();
        void DeleteSplit(DeleteSplits rangeOfSplitsToDelete);
        void SetStatus();
        void ConvertToConsolidation();
        void ConvertToBasic();
        IList<IFailedValidationResult> CanConvertToConsolidation();
        IList<IFailedValidationResult> CanConvertToBasic();
        IList<IFailedValidationResult> CanReceiveGoods();
    }
}
