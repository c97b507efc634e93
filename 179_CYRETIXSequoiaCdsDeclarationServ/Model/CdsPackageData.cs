/*
 * Holds one package line with its type, count, marks and order value.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    internal class CdsPackageData : ICdsPackageData
    {
        public string Type { get; set; }
        /// <summary>
        /// Number is a non-nullable int, so an unset count reads as 0.
        /// </summary>
        public int Number { get; set; }
        public string Marks { get; set; }
        public int Order { get; set; }
    }
}
