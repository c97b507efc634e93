namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

    /// <summary>
    /// A CPC measure group lookup interface
    /// </summary>
    public interface ICpcMeasureGroupLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code of an CPC measure group lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Description of an CPC measure group lookup instance
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the default and allowed measure documents
        /// </summary>
        IList<IMeasureDocument> MeasureDocuments { get; set; }
    }
}
