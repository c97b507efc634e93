using System;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Provides data for business object events.
    /// </summary>
    /// <typeparam name="TBusinessObject">
    /// The type of the event parameter.
    /// </typeparam>
    public class BusinessObjectEventArgs<TBusinessObject> : EventArgs
        where TBusinessObject : Entity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:BusinessObjectEventArgs{TBusinessObject}"/> class.
        /// </summary>
        public BusinessObjectEventArgs()
        {
        }

        /// <summary>
        /// Gets or sets the business object.
        /// </summary>
        /// <value>The business object.</value>
        public TBusinessObject BusinessObject { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the business object is being added.
        /// </summary>
        /// <value><c>true</c> if added; otherwise, <c>false</c>.</value>
        public bool Added { get; set; }
    }
}
