/*
 * Declares one error in a response, located by segment tag and number, with optional element,
 * component and item numbers, an error code and text.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    

    public interface IGbErrorResponseData
    {
        System.Guid SadErrorResponseId { get; set; }
        int? ElementNumber { get; set; }
        int? ComponentNumber { get; set; }
        string SegmentTag { get; set; }
        /// <summary>
        /// The segment number is required, while the other position numbers are nullable and may be
        /// absent.
        /// </summary>
        int SegmentNumber { get; set; }
        int? ItemNumber { get; set; }
        string ErrorCode { get; set; }
        string ErrorText { get; set; }
    }

}
