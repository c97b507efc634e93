using System;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    //** AMEND THIS FILE AS LITTLE AS POSSIBLE! **

    // Defines the contract for the data representing a Barcode Label

    public interface IBarcodeLabelData
    {
        Guid BarcodeLabelId { get; set; }
        Guid? BarcodeLabelStatusId { get; set; }

        string AdditionalInformation { get; set; }
        int NumberOfCopies { get; set; }
        int NumberOfLabels { get; set; }
        BarcodeLabelType LabelType { get; set; }
        int StartPosition { get; set; }
    }
}
