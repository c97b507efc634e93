// Written for the build: the button ids that the module's presenters give their custom message box dialogs (CustomDialogButton)
// and compare IMessageBoxService.PromptCustom's answer with; no file of the first commit declares these enums.
namespace CYRETIX.Sequoia.Client.Customs.UK
{
    /// <summary>Buttons of the declaration editor's custom prompts (convert to ISD, revenue calculation, declaration update).</summary>
    public enum CustomMessageButtonType
    {
        Ok = 1,
        Cancel,
        Convert,
        DontConvert,
        UpdateDeclaration,
        DoNotUpdateDeclaration
    }

    /// <summary>Buttons of the prompt that asks whether a single item's parties move to the declaration header.</summary>
    public enum PartyMovementOptions
    {
        Move = 1,
        DontMove,
        Cancel
    }

    /// <summary>Buttons of the prompt that asks which kind of final supplementary declaration (CHIEF or CDS) to create.</summary>
    public enum ModuleDialogButtons
    {
        Chief = 1,
        Cds,
        Cancel
    }
}

namespace CYRETIX.Sequoia.Client.Customs.UK.JobBuilderProvider
{
    /// <summary>The border transport mode codes (UN/ECE Recommendation 19) a CDS declaration holds, as the job builders read them.</summary>
    public enum BorderTransportModeType
    {
        Sea = 1,
        Road = 3,
        Air = 4
    }
}
