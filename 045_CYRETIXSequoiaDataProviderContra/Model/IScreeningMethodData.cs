#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     Description: Interface for the ScreeningMethodData table.
    ///     Was called ConsignmentSecurityDeclarationScreeningMethodData
    /// </summary>
    public interface IScreeningMethodData
    {
        /// <summary>
        ///     Gets or sets the ConsignmentSecurityDeclarationScreeningMethodId property.<br />
        ///     Description: Primary Key property.
        /// </summary>
        Guid ConsignmentSecurityDeclarationScreeningMethodId { get; set; }

        /// <summary>
        ///     Gets or sets the ConsignmentSecurityDeclarationId property.
        /// </summary>
        Guid ConsignmentSecurityDeclarationId { get; set; }

        /// <summary>
        ///     Gets or sets the ScreeningMethodId property.
        /// </summary>
        Guid ScreeningMethodId { get; set; }

        /// <summary>
        ///     Gets or sets the OtherScreeningMethod property.
        /// </summary>
        string OtherScreeningMethod { get; set; }

        /// <summary>
        ///     The display order of the screening method.
        /// </summary>
        int DisplayOrder { get; set; }
   }
}
