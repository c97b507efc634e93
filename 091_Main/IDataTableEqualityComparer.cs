using System.Collections.Generic;
using System.Data;
using CYRETIX.Sequoia.ReferenceDataDeploy.Import;
using CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel;

namespace CYRETIX.Sequoia.ReferenceDataDeploy
{
    /// <summary>
    /// Compares the rows of a table on the match fields of its record matching rule
    /// </summary>
    public interface IDataTableEqualityComparer : IEqualityComparer<DataRow>
    {
        RecordMatchingRule RecordMatchingRule { get; }

        Table Table { get; }
    }
}
