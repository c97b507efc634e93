namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds
{
    using System.Collections.Generic;

    /// <summary>
    /// The <see cref="ValidationResult"/> type.
    /// </summary>
    public class ValidationResult
    {
        /// <summary>
        /// Gets or sets the <see cref="Item"/> number.
        /// </summary>
        /// <value>
        /// The <see cref="Item"/> to which this error record relates.
        /// </value>
        public int? Item { get; set; }

        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the Code.
        /// </summary>
        /// <value>
        /// The code.
        /// </value>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        public ResultType Type { get; set; }

        /// <summary>
        /// Gets or sets the validation results.
        /// </summary>
        /// <value>
        /// The results.
        /// </value>
        public IList<ValidationResult> Results { get; set; }
    }
}
