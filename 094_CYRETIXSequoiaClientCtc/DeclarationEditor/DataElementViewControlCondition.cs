/*
 * Carries a tag plus read-only and optional flags as settable properties implementing
 * IDataElementViewControlCondition.
 */
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor
{
    class DataElementViewControlCondition : IDataElementViewControlCondition
    {
        /// <summary>
        /// Starts null and accepts any value, including empty.
        /// </summary>
        public string Tag
        {
            get;
            set;
        }

        public bool IsReadOnly
        {
            get;
            set;
        }

        public bool IsOptional
        {
            get;
            set;
        }
    }
}
