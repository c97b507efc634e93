using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc;

namespace CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc
{
    /// <summary>The NctsCtcMessageProvider interface.</summary>
    public interface INctsCtcEdiResponseCreator
    {
        /// <summary>The create.</summary>
        /// <param name="nctsCtcMessage">The ctsResponse message.</param>
        /// <returns>The IEdiMessage.</returns>
        IEdiMessage Create(NctsCtcResponseMessage nctsCtcMessage);
    }
}
