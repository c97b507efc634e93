using System.IO.Packaging;

namespace CYRETIX.Common.IO
{
    /// <summary>
    /// The descriptive properties that <see cref="PackageController"/> writes into a package it packs.
    /// </summary>
    public class PackageMetaProperties
    {
        public string Title { get; set; }
        public string Creator { get; set; }
        public string Description { get; set; }
        public string Version { get; set; }

        /// <summary>Writes the properties that are set into the package's core properties.</summary>
        public void ApplyProperties(Package package)
        {
            if (Title != null) package.PackageProperties.Title = Title;
            if (Creator != null) package.PackageProperties.Creator = Creator;
            if (Description != null) package.PackageProperties.Description = Description;
            if (Version != null) package.PackageProperties.Version = Version;
        }
    }
}
