using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IHeliosMessageBrokerQueueData
    {
        /// <summary>
        /// Gets or sets the heliosMessageBrokerQueueId.
        /// </summary>
        /// <value>The heliosMessageBrokerQueueId.</value>
        Guid HeliosMessageBrokerQueueId { get; set; }

        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        /// <value>The key.</value>
        string Key { get; set; }
        
        /// <summary>
        /// Gets or sets the processUri.
        /// </summary>
        /// <value>The processUri.</value>
        string ProcessUri { get; set; }

        /// <summary>
        /// Gets or sets the createdOn.
        /// </summary>
        /// <value>The created on.</value>
        DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the LastProcessedDateTime.
        /// </summary>
        /// <value>The LastProcessedDateTime.</value>
        DateTime LastProcessedDateTime { get; set; }

        /// <summary>
        /// Gets or sets the AttemptNumber.
        /// </summary>
        /// <value>The AttemptNumber.</value>
        int AttemptNumber { get; set; }
    }
}
