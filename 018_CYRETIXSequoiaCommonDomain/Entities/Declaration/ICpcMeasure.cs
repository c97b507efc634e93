/*
 * Describes one measure under a CPC code string. It holds group, type, document code, document
 * status and relief lookups, a relationship indicator and a potential duty flag.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    public interface ICpcMeasure : ISequoiaEntity, IUniqueIdentifier
    {
        string CpcCode { get; set; }

        ICpcMeasureGroupLookup CpcMeasureGroup { get; set; }

        ICpcMeasureTypeLookup CpcMeasureType { get; set; }

        IDocumentCodeLookup DocumentCode { get; set; }

        IDocumentStatusLookup DocumentStatus { get; set; }

        ICpcMeasureReliefAllowedLookup CpcMeasureReliefAllowed { get; set; }

        /// <summary>
        /// Plain string, with no allowed values set here.
        /// </summary>
        string RelationshipIndicator { get; set; }

        bool PotentialDutyRequired { get; set; }
    }
}
