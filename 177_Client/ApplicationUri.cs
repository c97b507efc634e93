// Written for the build: the "prefix://path" addresses the client names its bars, menus and resources by
// ("bar://mainMenu", "subMenu://fileMenu", "contextMenu://…", "res://…"), parsed by the toolbar and menu service,
// its bar helper and the resource service.
using System;

namespace CYRETIX.Sequoia.Client.Infrastructure
{
    public class ApplicationUri
    {
        private const string Separator = "://";

        private readonly string m_Uri;

        private ApplicationUri(string uri, string prefix, string path)
        {
            m_Uri = uri;
            Prefix = prefix;
            Path = path;
        }

        /// <summary>The part before "://" (e.g. "bar").</summary>
        public string Prefix { get; private set; }

        /// <summary>The part after "://" (e.g. "mainMenu").</summary>
        public string Path { get; private set; }

        /// <summary>Parses "prefix://path"; throws InvalidUriFormatException when the text has no prefix.</summary>
        public static ApplicationUri Parse(string uri)
        {
            var index = uri == null ? -1 : uri.IndexOf(Separator, StringComparison.Ordinal);
            if (index <= 0)
            {
                throw new InvalidUriFormatException(string.Format("Uri '{0}' is not of the required format 'prefix://path'", uri));
            }
            return new ApplicationUri(uri, uri.Substring(0, index), uri.Substring(index + Separator.Length));
        }

        /// <summary>Whether the text is a "prefix://path" address with the prefix given.</summary>
        public static bool IsValidUri(string uri, string prefix)
        {
            var index = uri == null ? -1 : uri.IndexOf(Separator, StringComparison.Ordinal);
            return index > 0 && string.Equals(uri.Substring(0, index), prefix, StringComparison.OrdinalIgnoreCase);
        }

        public override string ToString()
        {
            return m_Uri;
        }
    }
}
