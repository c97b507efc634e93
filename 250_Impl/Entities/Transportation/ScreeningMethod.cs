/*
 * One screening method entry that pairs a lookup reference with a free-text OtherScreeningMethod
 * and an integer DisplayOrder.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    public class ScreeningMethod : IScreeningMethod
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public ICsdScreeningMethodLookup ScreeningMethodLookup { get; set; }
        public string OtherScreeningMethod { get; set; }
        /// <summary>
        /// DisplayOrder reads 0 when unset, and no uniqueness is checked here.
        /// </summary>
        public int DisplayOrder { get; set; }
    }
}
