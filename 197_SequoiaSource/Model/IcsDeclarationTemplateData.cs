/*
 * Public mutable data carrier for a declaration template: an id, a name and description, optional
 * account ids for each party role, per-house data and a nullable ModifiedBy id.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ics.PetaPoco.Model
{
    public class IcsDeclarationTemplateData : IIcsDeclarationTemplateData
    {
        public Guid IcsDeclarationTemplateId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// The account ids are nullable, so a template can leave any role unset.
        /// </summary>
        public Guid? ConsignorAccountId { get; set; }
        public Guid? ConsigneeAccountId { get; set; }
        public Guid? CarrierAccountId { get; set; }
        public Guid? DeclarantAccountId { get; set; }
        public Guid? RepresentativeAccountId { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null until a list is assigned.
        /// </summary>
        public IList<IIcsDeclarationTemplateHouseData> HouseData { get; set; }
        public Guid? ModifiedBy { get; set; }
    }
}
