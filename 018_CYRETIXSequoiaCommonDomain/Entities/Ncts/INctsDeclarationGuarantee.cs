using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Interface for <see cref="NctsDeclarationGuarantee"/>
    /// </summary>
    public interface INctsDeclarationGuarantee : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the type of the guarantee.
        /// </summary>
        /// <value>
        /// The type of the guarantee.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.INctsGuaranteeTypeLookup GuaranteeType { get; set; }

        /// <summary>
        /// Gets or sets the reference number.
        /// </summary>
        /// <value>
        /// The reference number.
        /// </value>
        string ReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the other reference.
        /// </summary>
        /// <value>
        /// The other reference.
        /// </value>
        string OtherReference { get; set; }

        /// <summary>
        /// Gets or sets the access code.
        /// </summary>
        /// <value>
        /// The access code.
        /// </value>
        string AccessCode { get; set; }

        /// <summary>
        /// Gets or sets whether this guarantee is valid for EC or not.
        /// </summary>
        /// <value>
        /// Whether the guarantee is valid for EC.
        /// </value>
        Nullable<bool> IsNotValidForEc { get; set; }

        /// <summary>
        /// Gets or sets countries in which the guarantee is not valid.
        /// </summary>
        /// <value>
        /// List of countries.
        /// </value>
        System.Collections.Generic.IList<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup> ValidityLimitationNonEc { get; set; }
    }
}
