/*
 * A regulated agent entry with a category lookup, country, identity text, an expiry date and a
 * sort position.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface IRegulatedAgent : ISequoiaEntity, IUniqueIdentifier
    {
        ICsdRegulatedEntityCategoryLookup RegulatedEntityCategory { get; set; }
        string Country { get; set; }
        string Identity { get; set; }
        /// <summary>
        /// Non-nullable, so every agent carries an expiry and there is no null to mark one as
        /// open-ended.
        /// </summary>
        DateTime ExpiryDate { get; set; }
        int DisplayOrder { get; set; }
    }
}
