#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     An interface for all data returned to a client after saving a declaration for the CdsImportDeclaration data class.
    ///     This is needed because the declaration is special and the return issue contracts for multiple service methods demand
    ///     returning the same information.
    /// </summary>
    public interface ISaveCdsDeclarationResultData
    {
        Guid PrimaryKey { get; set; }

        int RowVersion { get; set; }
    }
}
