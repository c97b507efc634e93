namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    using System;

    /// <summary>
    /// CDS Declaration Data Element Name lookup
    /// </summary>
    public interface ICdsDeclarationDataElementNameLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Internal CDS Declaration TypeId
        /// </summary>
        Guid InternalCdsDeclarationTypeId { get; set; }

        /// <summary>
        /// Gets or sets the tag
        /// </summary>
        string Tag { get; set; }

        /// <summary>
        /// Gets or sets the element text
        /// </summary>
        string ElementText { get; set; }
    }
}
