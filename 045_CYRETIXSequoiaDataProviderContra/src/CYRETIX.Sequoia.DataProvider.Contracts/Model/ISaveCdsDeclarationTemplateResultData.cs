#region

using System;
using CYRETIX.Sequoia.Service.Contracts.Data;
using CYRETIX.Sequoia.Service.Contracts.Data.CdsDeclarations;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     An interface for all data returned to a client after saving a declaration template for the
    ///     CdsImportDeclarationTemplateData class.
    /// </summary>
    public interface ISaveCdsDeclarationTemplateResultData
    {
        Guid PrimaryKey { get; set; }

        int RowVersion { get; set; }
    }
}
