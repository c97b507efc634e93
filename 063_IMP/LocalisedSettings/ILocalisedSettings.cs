/*
 * Named settings values with an identifier, saved to and read from streams.
 */
using System.IO;

namespace CYRETIX.Common.LocalisedSettings
{
    public interface ILocalisedSettings
    {
        void Save(Stream stream);
        void Read(Stream stream);

        object GetValue(string name);
        void SetValue(string name, object value);
        string SettingsId { get; set; }
    }
}
