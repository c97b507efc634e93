/*
 * Defines assembly-internal string constants: a data provider name, names for insert, update,
 * delete and select operations, and a candidate-key placeholder.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
    internal class DataAccessConstants
    {
        /// <summary>
        /// Invariant name of the .NET OLE DB data provider.
        /// </summary>
        internal const string OleDbProviderName = "System.Data.OleDb";
        internal const string DeleteCommandName = "Delete";
        internal const string InsertCommandName = "Insert";
        internal const string UpdateCommandName = "Update";
        internal const string SelectionOperationName = "Select";
        internal const string CandidateKeyPlaceHolder = "CandidateKey";
    }
}
