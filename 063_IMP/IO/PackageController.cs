/*
 * Packs a folder into an Open Packaging Conventions package and unpacks such packages to disk, and
 * reads single parts from a signed package opened by the constructor. PackFolder stores every file
 * as its own part and links each one from the package root with the document relationship type.
 * UnpackFile follows those root links, and then each document's required-resource links, to choose
 * which parts to extract. Only GetItem, GetItemContent, GetItemBytes and ItemExists use the
 * package held in m_Package. PackFolder and UnpackFile open and dispose their own package on each
 * call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Web;

namespace CYRETIX.Common.IO
{
    public class PackageController : IPackageController
    {
        public Stream PackageStream { get; private set; }
        /// <summary>
        /// Stays null when the parameterless constructor is used, so the item readers can only work
        /// on an instance built from a verified stream.
        /// </summary>
        private readonly Package m_Package;
        /// <summary>
        /// Relationship type that links the package root to each document part; PackFolder writes
        /// it and UnpackFile looks it up.
        /// </summary>
        private const string m_PackageRelationshipType = "http://schemas.microsoft.com/opc/2006/sample/document";
        /// <summary>
        /// Relationship type from a document part to a resource part; UnpackFile follows it, but
        /// PackFolder never creates it.
        /// </summary>
        private const string m_ResourceRelationshipType = "http://schemas.microsoft.com/opc/2006/sample/required-resource";

        public PackageController()
        {
        }

        /// <summary>
        /// The signatures and the certificate are checked against the given store and serial number
        /// before the stream is opened, so a stream that fails the check is never opened as a
        /// package.
        /// </summary>
        public PackageController(Stream packageStream, StoreLocation storeLocation, StoreName storeName,
                                 string serialNumber)
        {
            PackageStream = packageStream;
            IPackageSigner signer = new PackageSigner();
            var isVerified = signer.VerifyPackageSignaturesAndCertificate(packageStream, storeLocation, storeName,
                                                                          serialNumber);
            if (!isVerified)
            {
                throw new ArgumentException("The PackageStream failed Verification");
            }
            // Opened read-only, so this instance can read parts but never change the package.
            m_Package = Package.Open(packageStream, FileMode.Open, FileAccess.Read);
        }

        public Stream GetItem(string itemName)
        {
            if (m_Package == null)
            {
                throw new NullReferenceException("A package has not been loaded");
            }

            // A part name that is not in the package gives null rather than an exception.
            if (!m_Package.PartExists(new Uri(itemName)))
            {
                return null;
            }

            return m_Package.GetPart(new Uri(itemName)).GetStream();
        }

        public string GetItemContent(string itemName)
        {
            var targetStream = GetItem(itemName);
            var reader = new StreamReader(targetStream);
            // Rewinds the part stream before reading so the whole part is returned as text,
            // decoded by StreamReader's default encoding.
            reader.BaseStream.Position = 0;
            return reader.ReadToEnd();
        }

        public byte[] GetItemBytes(string itemName)
        {
            // Returns null for a missing part, checked before any stream is opened.
            if (!ItemExists(itemName))
            {
                return null;
            }
            else
            {
                Stream itemStream = GetItem(itemName);
                byte[] itemBytes = new byte[itemStream.Length];
                int offset = 0, read;
                // Read may return fewer bytes than asked for, so the loop keeps reading at the
                // running offset until the buffer is full or Read returns 0.
                while (offset < itemBytes.Length && (read = itemStream.Read(itemBytes, offset, itemBytes.Length - offset)) > 0)
                {
                    offset += read;
                }
                return itemBytes;
            }
        }

        public bool ItemExists(string itemName)
        {
            return m_Package.PartExists(new Uri(itemName));
        }

        public void PackFolder(string folderToPack, string compressedFileName, PackageMetaProperties packageProperties,
                               IEnumerable<IExternalPackageContent> externalPackageContents)
        {
            if (!Directory.Exists(folderToPack))
            {
                throw new ArgumentException(string.Format("Folder: [{0}] does not exist", folderToPack));
            }

            using (Package package = Package.Open(compressedFileName, FileMode.Create))
            {
                packageProperties.ApplyProperties(package);
                // Deploy is called on every external content item before the folder is listed.
                externalPackageContents.ToList().ForEach(externalPackageContent => externalPackageContent.Deploy());

                DirectoryInfo folderInfo = new DirectoryInfo(folderToPack);

                foreach (FileInfo fileInfo in folderInfo.GetFiles("*", SearchOption.AllDirectories).ToList())
                {
                    // Makes the file's folder relative to folderToPack with forward slashes, e.g.
                    // folderToPack "C:\src" and file "C:\src\sub\a.xml" give "/sub", so the part
                    // URI becomes "/sub/a.xml"; a file directly in the root gives "" and "/a.xml".
                    string localFolderLocation = fileInfo.Directory.ToString().Replace(folderToPack, string.Empty).Replace(Path.DirectorySeparatorChar, '/');
                    Uri forwardSlashedURL = new Uri(string.Format("{0}/{1}", localFolderLocation, fileInfo.Name),
                                                    UriKind.Relative);
                    Uri partUriDocument = PackUriHelper.CreatePartUri(forwardSlashedURL);
                    // Every part gets the "text/xml" content type and maximum compression,
                    // whatever the file's own type.
                    PackagePart packagePartDocument = package.CreatePart(partUriDocument, "text/xml",
                                                                         CompressionOption.Maximum);

                    using (var fileStream = new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read))
                    {
                        fileStream.CopyTo(packagePartDocument.GetStream());
                    }

                    package.CreateRelationship(packagePartDocument.Uri, TargetMode.Internal, m_PackageRelationshipType);
                }
            }
        }

        /// <summary>
        /// Only parts reached through the root document relationships and their resource
        /// relationships are extracted; any other part in the package is not written.
        /// </summary>
        public void UnpackFile(string folderName, string compressedFileName)
        {
            if (!File.Exists(compressedFileName))
            {
                throw new FileNotFoundException(string.Format("Package file does not exist: [{0}]", compressedFileName));
            }

            var destinationFolder = GetDestinationFolder(folderName);

            using (Package package = Package.Open(compressedFileName, FileMode.Open, FileAccess.Read))
            {
                PackagePart documentPart = null;

                foreach (PackageRelationship relationship in package.GetRelationshipsByType(m_PackageRelationshipType))
                {
                    // Root-level relationship targets are resolved against "/" to get the absolute
                    // part URI.
                    Uri documentURI = PackUriHelper.ResolvePartUri(new Uri("/", UriKind.Relative), relationship.TargetUri);
                    documentPart = package.GetPart(documentURI);
                    ExtractPart(documentPart, destinationFolder);

                    foreach (PackageRelationship docRelationships in documentPart.GetRelationshipsByType(m_ResourceRelationshipType))
                    {
                        // Resource targets are resolved relative to the document part's URI, so a
                        // relative target such as "img/x.png" on "/docs/a.xml" gives
                        // "/docs/img/x.png".
                        Uri resourceURI = PackUriHelper.ResolvePartUri(documentPart.Uri, docRelationships.TargetUri);
                        PackagePart resourcePart = package.GetPart(resourceURI);
                        ExtractPart(resourcePart, destinationFolder);
                    }
                }
            }

            // Runs after the package is disposed and deletes any "[Content_Types].xml" file at the
            // destination root.
            CleanupDestinationFolder(destinationFolder);
        }

        private DirectoryInfo GetDestinationFolder(string destinationFolderName)
        {
            DirectoryInfo folderInfo = new DirectoryInfo(destinationFolderName);

            if (!folderInfo.Exists)
            {
                folderInfo.Create();
            }

            return folderInfo;
        }

        private void CleanupDestinationFolder(DirectoryInfo destinationFolder)
        {
            FileInfo fileInfo = new FileInfo(Path.Combine(destinationFolder.FullName, "[Content_Types].xml"));

            if (fileInfo.Exists)
            {
                fileInfo.Delete();
            }
        }

        private void ExtractPart(PackagePart packagePart, DirectoryInfo targetDirectory)
        {
            // The part URI is URL-decoded and appended to the target folder, then normalised, e.g.
            // folder "C:\out" and part "/docs/my%20file.xml" give "C:\out\docs\my file.xml".
            string fileAndPath = Path.GetFullPath(targetDirectory.FullName + HttpUtility.UrlDecode(packagePart.Uri.ToString()).Replace('\\', '/'));
            // The base path always ends in a separator, so a sibling folder such as "C:\out2" does
            // not pass the prefix test for "C:\out".
            string basePath = Path.GetFullPath(targetDirectory.FullName).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Any part whose normalised path falls outside the destination folder raises
            // InvalidDataException before a file or folder is created.
            if (!fileAndPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException(string.Format("Package part [{0}] resolves outside the destination folder", packagePart.Uri));
            }
            if (!Directory.Exists(Path.GetDirectoryName(fileAndPath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fileAndPath));
            }
            // FileMode.Create replaces an existing file of the same name.
            using (var fileStream = new FileStream(fileAndPath, FileMode.Create))
            {
                packagePart.GetStream().CopyTo(fileStream);
            }
        }

        public void Pack(List<FileInfo> files, string compressedFileName, PackageMetaProperties packageProperties, IEnumerable<IExternalPackageContent> externalPackageContents)
        {
            throw new NotSupportedException();
        }


        public void UnpackFileAndOverwriteExistingFiles(string folderName, string compressedFileName)
        {
            throw new NotSupportedException();
        }
    }
}
