/*
 * Carries a road declaration's ID with its optional transport country and transport identifier,
 * exposed through IUnarrivedRoadDeclarationData.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco
{
    public class UnarrivedRoadDeclarationData: IUnarrivedRoadDeclarationData
    {
        public Guid DeclarationId { get; set; }
        public Guid? TransportCountryId { get; set; }
        public string TransportId { get; set; }
    }
}
