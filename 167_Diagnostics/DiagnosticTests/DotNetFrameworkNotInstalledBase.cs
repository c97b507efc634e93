/*
 * Base class for tests that need a .NET Framework version with at least a given service pack.
 * Subclasses set FrameworkVersion, ServicePackVersion and FailureType in their constructors.
 * PerformTest reads the registry's NDP subkeys into a map of version to highest service pack. It
 * passes only when the exact version is present with a service pack no lower than required.
 * MakeErrorInfo is virtual so that subclasses can add a link.
 */
namespace CYRETIX.Sequoia.Diagnostics.DiagnosticTests
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    using CYRETIX.Common.RegistryWrapper;
    using CYRETIX.Sequoia.Diagnostics.Properties;

    public abstract class DotNetFrameworkNotInstalledBase : IDiagnosticTest
    {
        /// <summary>
        /// Matched by exact double equality against numbers parsed from registry key names, so it
        /// must be a value such as 3.5 that those names produce.
        /// </summary>
        protected double FrameworkVersion { get; set; }

        protected int ServicePackVersion { get; set; }

        protected TestResultType FailureType { get; set; }

        public ITestResult PerformTest()
        {
            var errorInfo = MakeErrorInfo();
            // Needs an exact version key; for example, when 3.5 SP1 is required, an entry for 3.5
            // with SP 1 or 2 passes, while an entry for 4.0 alone does not.
            if (GetInstalledVersions().Where(x => x.Key == FrameworkVersion && x.Value >= ServicePackVersion).Count() == 0)
            {
                return new TestResult { Comments = errorInfo.Problem, ResultType = FailureType, ErrorInfo = errorInfo };
            }

            return new TestResult { Comments = MakeComments(true), ResultType = TestResultType.Passed };
        }

        protected virtual ITestErrorInfo MakeErrorInfo()
        {
            return new TestErrorInfo { Problem = MakeComments(false), SuggestedFix = Resources.DotNetFrameworkNotInstalledBaseSuggestedFix, SuggestedLink = null };
        }

        /// <summary>
        /// Example: version 3.5, service pack 1 and passed false give .NET Framework v3.5 SP1 (or
        /// greater) not detected.
        /// </summary>
        private string MakeComments(bool passed)
        {
            StringBuilder comments = new StringBuilder(".NET Framework v");
            comments.Append(FrameworkVersion);

            // A service pack of 0 is left out of the text.
            if (ServicePackVersion > 0)
            {
                comments.Append(" SP");
                comments.Append(ServicePackVersion);
            }

            comments.Append(" (or greater)");
            if (!passed)
            {
                comments.Append(" not");
            }

            comments.Append(" detected.");
            return comments.ToString();
        }

        protected Dictionary<double, int> GetInstalledVersions()
        {
            var installedVersions = new Dictionary<double, int>();
            try
            {
                // Any failure opening or listing this key is caught below and yields an empty map,
                // which makes the check fail.
                RegistryKeyWrapper ndpKey = RegistryWrapper.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP");
                foreach (var versionKeyName in ndpKey.GetSubKeyNames())
                {
                    try
                    {
                        // Drops the first character of the key name and parses the rest with
                        // invariant culture; v3.5 becomes 3.5, and a name that does not parse is
                        // skipped by the inner catch.
                        var version = Convert.ToDouble(versionKeyName.Remove(0, 1), CultureInfo.InvariantCulture);
                        // A missing SP value counts as 0.
                        var sp = Convert.ToInt32(ndpKey.OpenSubKey(versionKeyName).GetValue("SP", 0));

                        int currentSpForVersion;
                        // Several key names can parse to the same number; the highest service pack
                        // among them is kept.
                        if (installedVersions.TryGetValue(version, out currentSpForVersion))
                        {
                            if (sp > currentSpForVersion)
                            {
                                installedVersions[version] = sp;
                            }
                        }
                        else
                        {
                            installedVersions.Add(version, sp);
                        }
                    }
                    catch (Exception)
                    {
                        // ignore any problems
                    }
                }
            }
            catch (Exception)
            {
                // ignore any problems
            }

            return installedVersions;
        }
    }
}
