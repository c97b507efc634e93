/*
 * Fills the Unity container, the command menus and the grid lookup factory with the module's
 * licence-dependent parts. Before registering anything, each step asks the user info service which
 * modules the user may use. The CDS switch gates the named declaration creators and the template
 * dialog, and the safety and security switch gates its own creator. Menu commands depend on one or
 * both CDS switches, or on none. These methods read the container, user info, command, menu and
 * controller fields but never set them, so those fields must be assigned before any of them runs.
 * Grid lookup pairs are registered with no licence check at all.
 */
using System;
using Microsoft.Practices.ObjectBuilder2;
using CYRETIX.Sequoia.Client.Customs.CDS.Constants;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.Templates;
using CYRETIX.Sequoia.Client.Customs.CDS.DeclarationCreation;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateCreation;
using CYRETIX.Sequoia.Client.Interface.Declaration;

namespace CYRETIX.Sequoia.Client.Customs.CDS
{
    public partial class CdsModule : IModule
    {
        /// <summary>
        /// Runs the CDS step before the safety and security step. The two check separate switches
        /// and register under different names, so a user licensed for only one still gets that
        /// one's creators.
        /// </summary>
        private void RegisterLicenseDependentViewsAndServices()
        {
            RegisterCdsModule();
            RegisterSafetyAndSecurityModule();
        }

        private void RegisterSafetyAndSecurityModule()
        {
            // When the switch is off, the method returns before touching the container, so it adds
            // no safety and security creator.
            if (!m_UserInfoService.IsSafetyAndSecurityDeclarationModuleEnabled())
            {
                return;
            }
            // Registered by name as one more IDeclarationCreationInfo beside the CDS creators.
            // Unity keeps named mappings of one interface side by side and replaces one only when
            // the name repeats.
            m_Container.RegisterType<IDeclarationCreationInfo, Client.Customs.CDS.SafetyAndSecurity.DeclarationCreation.SafetyAndSecurityDeclarationCreator>("res://DeclarationCreator/SafetyAndSecurity/Import");
        }

        private void RegisterCdsModule()
        {
            // Returning early leaves the templates page, every CDS import and export creator and
            // the template dialog unregistered for users without the CDS module.
            if (!m_UserInfoService.IsCdsModuleEnabled())
            {
                return;
            }
            
            // No lifetime manager is given here or below, so by Unity's default a new instance is
            // built on every resolve of each name.
            m_Container.RegisterType<IAccountPagePresenter, TemplatesPresenter>("presenter://crm/Templates"); 

            m_Container.RegisterType<IDeclarationCreationInfo, Client.Customs.CDS.DeclarationCreation.CdsSupplementaryImportDeclarationCreator>("res://DeclarationCreator/CdsImport/supplementary");
            m_Container.RegisterType<IDeclarationCreationInfo, Client.Customs.CDS.DeclarationCreation.CdsImportFullDeclarationCreator>("res://DeclarationCreator/CdsImport/full");
            m_Container.RegisterType<IDeclarationCreationInfo, Client.Customs.CDS.DeclarationCreation.CdsSimplifiedFrontierDeclarationCreator>("res://DeclarationCreator/CdsImport/simplified");
            m_Container.RegisterType<IDeclarationCreationInfo, Client.Customs.CDS.DeclarationCreation.CdsImportCustomsClearanceRequestEidr>("res://DeclarationCreator/CdsImport/CdsImportCustomsClearanceRequestEidr");
            m_Container.RegisterType<IDeclarationCreationInfo, Client.Customs.CDS.DeclarationCreation.CdsOfflineImportDeclarationCreator>("res://DeclarationCreator/CdsImport/CdsImport/offlineDeclaration");

            m_Container.RegisterType<IDeclarationCreationInfo, Client.Customs.CDS.DeclarationCreation.CdsExportFullDeclarationCreator>("res://DeclarationCreator/CdsExport/full");
            m_Container.RegisterType<IDeclarationCreationInfo, Client.Customs.CDS.DeclarationCreation.CdsExportClearanceRequestCreator>("res://DeclarationCreator/CdsExport/clearanceRequest");
            m_Container.RegisterType<IDeclarationCreationInfo, Client.Customs.CDS.DeclarationCreation.CdsSimplifiedDeclarationCreator>("res://DeclarationCreator/CdsExport/simplified");
            m_Container.RegisterType<IDeclarationCreationInfo, Client.Customs.CDS.DeclarationCreation.CdsExportSupplementaryDeclarationCreator>("res://DeclarationCreator/CdsExport/supplementary");
            m_Container.RegisterType<IDeclarationCreationInfo, Client.Customs.CDS.DeclarationCreation.CdsOfflineExportDeclarationCreator>("res://DeclarationCreator/CdsExport/CdsExport/offlineDeclaration");

            m_Container.RegisterType<IDeclarationCreationPagePresenter, DeclarationCreationFromCdsTemplatePresenter>("view://declarationCreationDialog/cdsTemplateList/");

            // This is the only unnamed mapping in the method, so it is what a plain Resolve of
            // IDeclarationCreationFromCdsTemplateView returns.
            m_Container.RegisterType<IDeclarationCreationFromCdsTemplateView, DeclarationCreationFromCdsTemplateView>();
        }

        /// <summary>
        /// Some commands depend on the licence switches. The find command for offline export
        /// declarations, the CDS data sub-menu and the goods location command are added for every
        /// user.
        /// </summary>
        private void RegisterCommands()
        {
            if (m_UserInfoService.IsCdsTestDeclarationModuleEnabled())
            {
                // The test declarations command passes no command URI and targets the toolbar,
                // unlike the templates and goods location commands, which target menus by URI.
                m_CueCommandService.RegisterCommand(
                    null,
                    Resources.TestDeclarationMenuCaption,
                    null,
                    CategoryNames.TestDeclarationsMenu,
                    40,
                    CommandTitles.TestDeclarations,
                    m_ModuleController.CreateNewTestCustomsDeclarationCommand, "bar://toolbar");
            }


            // Offered to users with either the full CDS module or only the test declaration
            // module, so a test-only user still reaches the templates list.
            if (m_UserInfoService.IsCdsModuleEnabled() || m_UserInfoService.IsCdsTestDeclarationModuleEnabled())
            {
                m_CueCommandService.RegisterCommand("command://showCdsTemplatesList",
                                                    Resources.CdsTemplatesMenuCaption,
                                                    null,
                                                    "Full Templates Menu",
                                                    30,
                                                    "Customs - CDS Templates",
                                                    m_ModuleController.ShowDeclarationTemplatesListCommand, "subMenu://customsMenu");
            }
            
            if (m_UserInfoService.IsSafetyAndSecurityDeclarationModuleEnabled())
            {
                // This call passes an extra true before its target, so it uses a different
                // RegisterCommand overload from the others in this method.
                m_CueCommandService.RegisterCommand(
                    null,
                    Resources.FindSafetyAndSecurityDeclarationMenuCaption,
                    null,
                    "SafetyAndSecurityDeclarationList",
                    6,
                    ActionCommandNames.SafetyAndSecurityDeclarationQueryBuilderName,
                    m_ModuleController.FindSafetyAndSecurityDeclarationCommand,
                    true, "subMenu://findMenu");
            }
            // Registered with no licence check, so the find menu gets this entry even when both
            // CDS switches are off.
            m_CueCommandService.RegisterCommand(
                    null,
                    Resources.FindCdsOleDeclarationMenuCaption,
                    null,
                    "FindCdsOleDeclarationMenuList",
                    5.1f,
                    ActionCommandNames.FindCdsOleDeclarationQueryBuilderName,
                    m_ModuleController.FindCdsOleDeclarationCommand, "subMenu://findMenu");

            m_ToolbarAndMenuService.AddSubMenu("subMenu://dataMenu//cdsMenu", Resources.CdsDataMenuCaption, 0, "subMenu://cdsMenu", "subMenu://dataMenu");

            m_CueCommandService.RegisterCommand("command://showGoodsLocationList",
                                                Resources.GoodsLocationMenuCaption,
                                                null,
                                                "subMenu://cds//goodsLocationMenu",
                                                10,
                                                "Data - CDS - Goods Location",
                                                m_ModuleController.ShowGoodsLocationListCommand, "subMenu://dataMenu//cdsMenu");   
        }

        /// <summary>
        /// Each call pairs a grid row entity type with a lookup type and two strings. All seventeen
        /// calls pass the module name first, and none checks a licence, so safety and security rows
        /// are covered even when that module is off.
        /// </summary>
        private void RegisterGridLookupInformation()
        {
            // Resolve throws if the container cannot supply an IGridLookupInformationFactory, so
            // this must run after something has registered that factory.
            var factory = m_Container.Resolve<IGridLookupInformationFactory>();

            // ICdsPreviousDocument is registered twice: with its type lookup here and with its
            // category lookup below. The last string, Type or Category, tells the two pairs apart.
            factory.Register(
                Resources.ModuleName,
                typeof(ICdsPreviousDocument),
                typeof(ICdsPreviousDocumentTypeLookup),
                "Type",
                "Type");

            factory.Register(
                Resources.ModuleName,
                typeof(ICdsAuthorisationHolder),
                typeof(ICdsAuthorisationHolderTypeLookup),
                "Code",
                "Code");

            factory.Register(
                Resources.ModuleName,
                typeof(ICdsPreviousDocument),
                typeof(ICdsPreviousDocumentCategoryLookup),
                "Code",
                "Category");

            factory.Register(
                Resources.ModuleName,
                typeof(ICdsGuarantee),
                typeof(ICdsGuaranteeTypeLookup),
                "Type",
                "Type");

            // ICdsTaxline gets four pairs, whose last strings are Type, MethodOfPayment,
            // MeasurementUnit and Currency, each with a different lookup type.
            factory.Register(
                Resources.ModuleName,
                typeof(ICdsTaxline),
                typeof(ICdsTaxTypeLookup),
                "Code",
                "Type");

            factory.Register(
                Resources.ModuleName,
                typeof(ICdsTaxline),
                typeof(ICdsMethodOfPaymentLookup),
                "Code",
                "MethodOfPayment");

            factory.Register(
                Resources.ModuleName,
                typeof(ICdsTaxline),
                typeof(ICdsMeasurementUnitLookup),
                "Code",
                "MeasurementUnit");

            factory.Register(
                Resources.ModuleName,
                typeof(ICdsSupplyChainActor),
                typeof(ICdsSupplyChainActorRoleLookup),
                "Code",
                "Role");

            factory.Register(
                Resources.ModuleName,
                typeof(ICdsFiscalReference),
                typeof(ICdsFiscalReferenceRoleLookup),
                "Code",
                "Role");

            // Reuses the measurement unit lookup already paired with ICdsTaxline, here against
            // Unit instead of MeasurementUnit.
            factory.Register(
                Resources.ModuleName,
                typeof(ICdsDocumentCertificateAuthorisationReference),
                typeof(ICdsMeasurementUnitLookup),
                "Code",
                "Unit");

            factory.Register(
                Resources.ModuleName,
                typeof(ICdsPackage),
                typeof(ICdsPackageTypeLookup),
                "Code",
                "Type");

            // Three entity types share the currency lookup with the same Code and Currency
            // strings: ICdsTaxline here, then ICdsAdditionsDeductions and ICdsGuarantee.
            factory.Register(
                Resources.ModuleName,
                typeof(ICdsTaxline),
                typeof(ICurrencyLookup),
                "Code",
                "Currency");

            factory.Register(
                Resources.ModuleName,
                typeof(ICdsAdditionsDeductions),
                typeof(ICurrencyLookup),
                "Code",
                "Currency");

            factory.Register(
                Resources.ModuleName,
                typeof(ICdsGuarantee),
                typeof(ICurrencyLookup),
                "Code",
                "Currency");

            // The country lookup pairs use IsoCode and CountryCode rather than the Code string
            // most other pairs start with. Both routing country types share them.
            factory.Register(
                Resources.ModuleName,
                typeof(ICdsDeclarationRoutingCountry),
                typeof(ICountryLookup),
                "IsoCode",
                "CountryCode");

            factory.Register(
                Resources.ModuleName,
                typeof(ISafetyAndSecurityRoutingCountry),
                typeof(ICountryLookup),
                "IsoCode",
                "CountryCode");

            // Safety and security packages reuse the CDS package type lookup with the same Code
            // and Type strings as ICdsPackage.
            factory.Register(
                Resources.ModuleName,
                typeof(ISafetyAndSecurityPackage),
                typeof(ICdsPackageTypeLookup),
                "Code",
                "Type");
        }
    }
}
