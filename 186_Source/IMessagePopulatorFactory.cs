/*
 * Factory contract returning a populator for a given message and information source, in either the
 * business-object form or the Sequoia-entity form.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators
{
    public interface IMessagePopulatorFactory
    {
        /// <summary>
        /// Returns the populator that works from a business object.
        /// </summary>
        IMessagePopulator GetMessagePopulator<TInformationSource>(IEdiMessage ediMessage,
                                                                  TInformationSource informationSource);

        /// <summary>
        /// Returns the populator that works from a Sequoia entity.
        /// </summary>
        IEdiMessagePopulator GetEdiMessagePopulator<TInformationSource>(IEdiMessage ediMessage,
                                                                  TInformationSource informationSource);
    }
}
