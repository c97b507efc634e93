/*
 * Reads the Helios credentials once, in the constructor, from a text entry inside a zip archive;
 * the parameterless constructor points it at the default licence archive. A missing archive, a
 * missing entry or any read error is logged rather than thrown, and leaves the properties null, so
 * callers must check them. Lines without '=' are skipped, names match case-insensitively, and a
 * later line overwrites an earlier one with the same name.
 */
namespace CYRETIX.Common.Licensing
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Security;
    using CYRETIX.Common.Logging;
    using Ionic.Zip;

    /// <summary>
    /// Reads the CYRETIX Helios credentials from the metadata file (<see cref="Licensing.HeliosFileName"/>) of the
    /// license archive: one "Name=Value" line each for HeliosIdentifier and HeliosPassword.
    /// </summary>
    public class MetaReader
    {
        /// <summary>
        /// The logger is keyed by the declaring type, found by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public string HeliosIdentifier { get; private set; }

        public SecureString HeliosPassword { get; private set; }

        public MetaReader()
            : this(Path.Combine(Licensing.LicenseArchivePath, Licensing.LicenseArchiveFileName))
        {
        }

        public MetaReader(string archiveFileName)
        {
            if (!File.Exists(archiveFileName))
            {
                Logger.Warn(x => x.Message("Could not find the Helios metadata archive: [{0}]", archiveFileName));
                return;
            }

            try
            {
                using (var zip = ZipFile.Read(archiveFileName))
                {
                    // The entry name must match exactly and case-sensitively, including any folder
                    // path inside the archive.
                    var entry = zip.Entries.FirstOrDefault(e => e.FileName == Licensing.HeliosFileName);
                    if (entry == null)
                    {
                        Logger.Warn(x => x.Message("Could not find [{0}] in [{1}]", Licensing.HeliosFileName, archiveFileName));
                        return;
                    }

                    using (var memoryStream = new MemoryStream())
                    {
                        entry.Extract(memoryStream);
                        // Extract leaves the stream at its end, so it is rewound before the reader
                        // starts.
                        memoryStream.Position = 0;
                        using (var reader = new StreamReader(memoryStream))
                        {
                            string line;
                            while ((line = reader.ReadLine()) != null)
                            {
                                // Only the first '=' splits the line, so values may contain '=';
                                // for example, "HeliosPassword = a=b" gives the name
                                // "HeliosPassword" and the value "a=b".
                                var separator = line.IndexOf('=');
                                if (separator < 0) continue;
                                var name = line.Substring(0, separator).Trim();
                                var value = line.Substring(separator + 1).Trim();

                                if (name.Equals("HeliosIdentifier", StringComparison.OrdinalIgnoreCase))
                                {
                                    HeliosIdentifier = value;
                                }
                                else if (name.Equals("HeliosPassword", StringComparison.OrdinalIgnoreCase))
                                {
                                    // The password is copied character by character and then made
                                    // read-only, so later code cannot change it.
                                    var password = new SecureString();
                                    foreach (var c in value) password.AppendChar(c);
                                    password.MakeReadOnly();
                                    HeliosPassword = password;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure lands here, but properties already set by earlier lines keep their
                // values.
                Logger.Error("Error while reading the Helios metadata from the archive", ex);
            }
        }
    }
}
