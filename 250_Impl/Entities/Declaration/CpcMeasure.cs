/*
 * Describes one measure for a CPC code. It holds the measure group and type, a document code and
 * status, a relief-allowed lookup, a relationship indicator and a potential-duty flag. The CPC
 * code is a plain string, while the other descriptors are lookup objects.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    public  class CpcMeasure : ICpcMeasure
    {        
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        public string CpcCode { get; set; }
        public ICpcMeasureGroupLookup CpcMeasureGroup { get; set; }
        public ICpcMeasureTypeLookup CpcMeasureType { get; set; }
        public IDocumentCodeLookup DocumentCode { get; set; }
        public IDocumentStatusLookup DocumentStatus { get; set; }
        public ICpcMeasureReliefAllowedLookup CpcMeasureReliefAllowed { get; set; }
        /// <summary>
        /// Kept as raw text; nothing here limits its values.
        /// </summary>
        public string RelationshipIndicator { get; set; }
        public bool PotentialDutyRequired { get; set; }
    }
}
