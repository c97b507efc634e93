namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    /// <summary>
    /// Model of a sad error response
    /// </summary>
    public interface IGbSadErrorResponse: ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Get or set the element Number (This value is optional)
        /// </summary>
        int? ElementNumber { set; get; }

        /// <summary>
        /// Get or set the component number (This value is optional)
        /// </summary>
        int? ComponentNumber { set; get; }

        /// <summary>
        /// Get or set the segment tag (This value is optional)
        /// </summary>
        string SegmentTag { set; get; }

        /// <summary>
        /// Get or set the segment number
        /// </summary>
        int SegmentNumber { set; get; }

        /// <summary>
        /// Get or set the item number (This value is optional)
        /// </summary>
        int? ItemNumber { set; get; }

        /// <summary>
        /// Get or set the error code
        /// </summary>
        string ErrorCode { set; get; }

        /// <summary>
        /// Get or set the error text
        /// </summary>
        string ErrorText { set; get; }
    }
}
