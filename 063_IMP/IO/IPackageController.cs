/*
 * Compressed package handling: packing a folder or a file list with meta properties and external
 * content, and unpacking to a folder with or without overwriting. Single items can also be read by
 * name as a stream, text or bytes.
 */
using System.Collections.Generic;
using System.IO;

namespace CYRETIX.Common.IO
{
    public interface IPackageController
    {
        Stream PackageStream { get; }

        Stream GetItem(string itemName);
        string GetItemContent(string itemName);
        byte[] GetItemBytes(string itemName);
        bool ItemExists(string itemName);
        void PackFolder(string folderToPack, string compressedFileName, PackageMetaProperties packageProperties, IEnumerable<IExternalPackageContent> externalPackageContents);
        void UnpackFile(string folderName, string compressedFileName);
        void Pack(List<FileInfo> files, string compressedFileName, PackageMetaProperties packageProperties, IEnumerable<IExternalPackageContent> externalPackageContents);
        void UnpackFileAndOverwriteExistingFiles(string folderName, string compressedFileName);
    }
}
