/*
 * Declares one check deciding, from a declaration data provider, whether CFSP is enabled.
 */
using CYRETIX.Sequoia.DataProvider.Contracts;

namespace CYRETIX.Sequoia.DeclarationService.LicenseCheck
{
    public interface ILicenseChecker
    {
        bool CheckEnabledForCfsp(IDeclarationDataProvider dataProvider);
    }
}
