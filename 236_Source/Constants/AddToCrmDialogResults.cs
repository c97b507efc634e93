// Written for the build: the answers of the add-to-CRM duplicate check (AddAccountToCrmPresenter) and the button ids of its custom
// dialog, which the presenter casts from those answers and hands to CustomDialogButton(int, string); no file of the commit declares them.
namespace CYRETIX.Sequoia.Client.Crm.Constants
{
    using CYRETIX.Sequoia.Client.Interface.Services;

    public static class ContinueSaveResult
    {
        public const int Ok = 1;
        public const int DontSave = 2;
        public const int RequiredFieldsMissing = 3;
    }

    public struct CustomDialogButtonIdentifiers
    {
        private readonly int m_Id;

        private CustomDialogButtonIdentifiers(int id)
        {
            m_Id = id;
        }

        /// <summary>The id of the cancel button, the one the message box's own cancel answers carry.</summary>
        public static readonly CustomDialogButtonIdentifiers Cancel = new CustomDialogButtonIdentifiers((int)PromptQuestionResult.Cancel);

        public static explicit operator CustomDialogButtonIdentifiers(int id)
        {
            return new CustomDialogButtonIdentifiers(id);
        }

        public static implicit operator int(CustomDialogButtonIdentifiers id)
        {
            return id.m_Id;
        }
    }
}
