namespace CYRETIX.Sequoia.EdiMessages.Translators
{
    /// <summary>
    /// The message translator interface
    /// </summary>
    public interface IMessageTranslator
    {
        IEdiMessage Message { get; set; }

        void Translate(string gateway, params object[] objectsToPopulate);
	}
}
