using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Worksheet
{
    /// <summary>
    /// Worksheet row item to declaration item link (populated by declaration builder)
    /// </summary>
    public interface ITransitionalDataDeclarationLink : ISequoiaEntity, IUniqueIdentifier
    {
        IGbDeclaration BuiltUpDeclaration { get; set; }
        IList<IWorksheetRowItem> TransitionalData { get; set; }
    }
}
