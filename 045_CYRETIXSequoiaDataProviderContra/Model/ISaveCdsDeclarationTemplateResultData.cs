#region

using System;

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
