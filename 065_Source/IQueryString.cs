namespace CYRETIX.Sequoia.Toolbox.Api
{
    /// <summary>
    /// The query part of the view URI a toolbox page is opened with (name/value pairs, e.g. "filter").
    /// </summary>
    public interface IQueryString
    {
        bool ContainsKey(string name);

        string this[string name] { get; }
    }
}
