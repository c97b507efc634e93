/*
 * Maps a row of [Ncts].[CrmNctsFallback] for an account, with an optional guarantee type, a
 * business continuity authorisation number, a serial number range and a guarantee reference. The
 * caller assigns the Guid key because autoIncrement is false.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [TableName( "[Ncts].[CrmNctsFallback]" )]
    [PrimaryKey( "CrmNctsFallbackID", autoIncrement = false )]
    public class CrmNctsFallbackPoco
    {
        [Column( "CrmNctsFallbackID" )]
        public Guid CrmNctsFallbackId { get; set; }

        [Column( "AccountID" )]
        public Guid AccountId { get; set; }

        [Column( "GuaranteeTypeID" )]
        public Guid? GuaranteeTypeId { get; set; }

        [Column( "BusinessContinuityAuthorisationNumber" )]
        public string BusinessContinuityAuthorisationNumber { get; set; }

        /// <summary>
        /// NextSerialNumber and EndSerialNumber are both nullable ints, so a row can carry no range
        /// at all.
        /// </summary>
        [Column( "NextSerialNumber" )]
        public int? NextSerialNumber { get; set; }

        [Column( "EndSerialNumber" )]
        public int? EndSerialNumber { get; set; }

        [Column( "GuaranteeReference" )]
        public string GuaranteeReference { get; set; }
    }
}
