/*
 * Defines one fixed Guid for each party role, shared as public static fields of a static class.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco
{
    public static class Constants
    {
        /// <summary>
        /// Each Guid is parsed from its string once, when the class is first used.
        /// </summary>
        public static Guid ConsigneePartyType = new Guid("0A932B03-BD0E-49EB-BD1E-9B9100DF4F3C");
        public static Guid ConsignorPartyType = new Guid("27383700-C920-45D5-B72E-9B9100E0525A");
        public static Guid DeclarantPartyType = new Guid("62493470-A88E-4A75-8902-9B9100E07342");
        public static Guid PremisesPartyType = new Guid("B8B7F8D3-BB56-4B1E-AEF9-9B9100E0CB74");
        public static Guid SupervisingOfficePartyType = new Guid("3284EF97-3441-4B0F-8DEA-9B9100E0F582");
    }
}
