/*
 * Declares a formatter that builds the dimensions text for the entity the identifier names.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.Formatters
{
    using CYRETIX.Sequoia.Common.Domain.Events;

    public interface IDimensionsFormatter
    {
        string GetFormattedDimensionText(IEntityIdentifier parentIdentifier);
    }
}
