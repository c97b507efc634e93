using System.Diagnostics.CodeAnalysis;
namespace CYRETIX.Sequoia.Common.Resources
{
    [SuppressMessage("CYRETIX.All.CodeAnalysis", "CYRETIX28030:DoNotDuplicateResourceFiles", Justification = "Duplicating resources here is a bad thing")]
    public static class SequoiaCommonStringResources
    {
        /// <summary>
        /// "Process URI, {0}, is not valid. Only Report URIs are supported at present."
        /// </summary>
        public static readonly string ProcessUriIsNotValid = SequoiaCommonResources.ProcessUriIsNotValid;
    }
}
