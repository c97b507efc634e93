// Written for the build: PromptQuestion as the CDS client module (129) calls it, with a caption and the question only; it asks
// the same yes/no question as PromptQuestion(windowCaption, titleQuestion, detailedQuestion) with no detail text.
namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public static class MessageBoxServiceExtensions
    {
        public static PromptQuestionResult PromptQuestion(this IMessageBoxService messageBoxService, string windowCaption, string titleQuestion)
        {
            return messageBoxService.PromptQuestion(windowCaption, titleQuestion, string.Empty);
        }
    }
}
