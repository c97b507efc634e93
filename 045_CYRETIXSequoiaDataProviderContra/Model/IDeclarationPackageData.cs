/*
 * One package line on an item: required package and kind ids, an optional count, and the marks
 * text.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IDeclarationPackageData
    {
        Guid PackageId { get; set; }
        Guid KindId { get; set; }
        int? NumberOfPackages { get; set; }
        string Marks { get; set; }
    }
}
