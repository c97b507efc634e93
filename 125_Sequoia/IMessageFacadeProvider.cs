/*
 * Declares a provider that says whether it can translate an EDI message and returns a translator
 * for it.
 */
namespace CYRETIX.Sequoia.EdiMessages.Translators
{
    public interface IMessageFacadeProvider
    {
        bool CanTranslate(IEdiMessage instance);

        IMessageTranslator GetMessageFacade(IEdiMessage instance);
    }
}
