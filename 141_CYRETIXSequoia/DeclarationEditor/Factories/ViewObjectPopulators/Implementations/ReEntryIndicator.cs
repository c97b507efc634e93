// Written for the build: the ICS2 re-entry indicator codes that ReEntryIndicatorViewObjectPopulator offers (0 false, 1 true).
namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Factories.ViewObjectPopulators.Implementations
{
    public static class ReEntryIndicator
    {
        public const int False = 0;

        public const int True = 1;
    }
}
