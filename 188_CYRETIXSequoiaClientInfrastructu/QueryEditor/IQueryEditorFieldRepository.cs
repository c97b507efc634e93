using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor
{
    /// <summary>
    /// Represents a data store method that represents all the filterable fields.
    /// </summary>
    public interface IQueryEditorFieldRepository
    {
        IDictionary<string, IQueryEditorFilterFields> FilterQueries { get; }
        IQueryEditorEditControlRepository EditControlRepository { get; }
    }
}
