/*
 * A plain settable object implementing IGbErrorResponseData that carries one error's code and text
 * together with where the error applies. Element, component and item numbers are nullable, while
 * the segment number is always present.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DeclarationService
{
    internal class GbErrorResponseData : IGbErrorResponseData
    {
        public Guid SadErrorResponseId { get; set; }

        public int? ElementNumber { get; set; }

        public int? ComponentNumber { get; set; }

        public string SegmentTag { get; set; }

        public int SegmentNumber { get; set; }

        public int? ItemNumber { get; set; }

        public string ErrorCode { get; set; }

        public string ErrorText { get; set; }
    }
}
