/*
 * Describes one measure for a CPC code. The measure id and CpcCodeId are required; the group,
 * type, document code, document status and relief ids are optional. It also holds a text
 * relationship indicator and a duty flag.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICpcMeasureData
    {
        Guid CpcMeasureId { get; set; }
        Guid CpcCodeId { get; set; }
        Guid? CpcMeasureGroupId { get; set; }
        Guid? CpcMeasureTypeId { get; set; }
        Guid? DocumentCodeId { get; set; }
        Guid? DocumentStatusId { get; set; }
        Guid? CpcMeasureReliefAllowedId { get; set; }

        string RelationshipIndicator { get; set; }

        bool PotentialDutyRequired { get; set; }
    }
}
