namespace CYRETIX.Sequoia.Client.Ics.FindIcsDeclaration.FindStatusLookup
{
    /// <summary>
    /// This class holds URI's for views that are created dynamically due to the "random" number of instances required.
    /// </summary>
    public static class QueryBuilderConstants
    {
        public const string IcsStatusInputViewUri = "inputView:\\CYRETIX.Sequoia.Client.Ics.FindIcsDeclaration.FindStatusLookup.IcsStatusInputPresenterView";
        public const string IcsStatusPresenterUri = "inputPresenter:\\CYRETIX.Sequoia.Client.Ics.FindIcsDeclaration.FindStatusLookup.IcsStatusInputPresenter";
    }
}
