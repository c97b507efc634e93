/*
 * Flattens a previous document to three strings, where IGbDeclarationPreviousDocument holds Class
 * and Type as lookups.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IDeclarationReportPreviousDocument : ISequoiaEntity, IUniqueIdentifier
    {
        string Class { get; set; }
        string Type { get; set; }
        string Reference { get; set; }
    }
}
