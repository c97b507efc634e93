/*
 * Tests of the CDS commodity code presenter and of the check that grants creating declarations
 * from templates. Their dependencies are AnsweringProxy fakes that return values looked up by
 * method name from a dictionary. The hand-written Host and Item view objects raise PropertyChanged
 * when IsImport or CommodityCode changes, and the test moves between items with the
 * BindingSource's Position. This is how the presenter sees an import/export switch and the current
 * item.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsCommodityCode;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ClientCustomsCds
{
    /// <summary>
    /// Tests in this named collection run one after another, not in parallel, since they create
    /// WinForms binding sources.
    /// </summary>
    [Collection("Windows Forms")]
    public class CdsCommodityCodeAndTemplateRightsTests
    {
        // A declaration with no items yet: the commodity code control is set up with no current item
        [Fact]
        public void CommodityCodesSetUpForADeclarationWithoutItems()
        {
            var host = new Host(new List<Item>());

            // SetupPresenter must succeed on a host whose item list is empty.
            NewCommodityCodesPresenter().SetupPresenter(host);

            // A BindingSource over an empty list has no current item, so Current is null.
            Assert.Null(host.ItemsBindingSource.Current);
        }

        // The user switches to export (item 1's code is cut to 8 digits), moves to item 2 and switches back to import:
        // item 2 keeps its own code
        [Fact]
        public void SwitchingBackToImportDoesNotGiveAnotherItemTheSavedCode()
        {
            var first = new Item { CommodityCode = "8471300010" };
            var second = new Item { CommodityCode = "6109100010" };
            var host = new Host(new List<Item> { first, second });
            NewCommodityCodesPresenter().SetupPresenter(host);

            // The switch to export raises PropertyChanged; the current item is item 1, whose ten
            // digits "8471300010" are cut to the eight "84713000".
            host.IsImport = false;
            // Position 1 makes item 2 the current item.
            host.ItemsBindingSource.Position = 1;
            // Switching back to import while item 2 is current must leave item 2's code as it is
            // and not give it item 1's code.
            host.IsImport = true;

            // Item 1 keeps the eight-digit code after the switch back.
            Assert.Equal("84713000", first.CommodityCode);
            Assert.Equal("6109100010", second.CommodityCode);
        }

        // The user holds an export agent role; the template privilege is granted only for import agents and the live
        // declaration right for export agents: creating a CDS declaration from a template is refused
        [Fact]
        public void TemplatePrivilegeForAnotherRoleTypeDoesNotAuthorise()
        {
            var exportAgent = RoleType("EA");
            var importAgent = RoleType("IA");
            // The user's only role has role type "EA".
            var role = AnsweringProxy.For<IRole>(new Dictionary<string, object> { { "get_RoleTypeDefinition", exportAgent } });
            // The useTemplates right is tied only to role type "IA", and the live CDS right only
            // to "EA".
            var userInfo = AnsweringProxy.For<IUserInfoService>(new Dictionary<string, object>
            {
                { "IsCdsModuleEnabled", true },
                { "get_Roles", new[] { role } },
                { "get_UserAccessRights", new[] { Right("action://declaration/uk/useTemplates", importAgent), Right("action://declaration/uk/create/live/cds", exportAgent) } }
            });
            // The message box fake has no dictionary of answers.
            var manager = new IsAuthorisedToCreateCdsDeclarationsFromTemplatesManager(userInfo, AnsweringProxy.For<IMessageBoxService>());

            // The user's role type matches the live right but not the template right, so
            // authorisation is refused.
            Assert.False(manager.IsAuthorisedToCreateCdsDeclarationFromTemplate());
        }


        private static CommodityCodesPresenter NewCommodityCodesPresenter()
        {
            // The factory's Resolve answers with a lookup behaviour fake that has no answers of
            // its own.
            var lookups = AnsweringProxy.For<ILookupBehaviourFactory<IHostImportExportItemsViewObject>>(new Dictionary<string, object>
            {
                { "Resolve", AnsweringProxy.For<ILookupBehaviour<IHostImportExportItemsViewObject>>() }
            });
            // A real DelegateCommandFactory on an empty container gives the presenter working
            // commands.
            return new CommodityCodesPresenter(AnsweringProxy.For<ICommodityCodesControl>(), new DelegateCommandFactory(new UnityContainer()), lookups);
        }

        private static IRoleType RoleType(string key)
        {
            // The role type answers only get_RoleTypeKey; the manager tells the role types apart
            // by this key.
            return AnsweringProxy.For<IRoleType>(new Dictionary<string, object> { { "get_RoleTypeKey", key } });
        }

        private static IUserAccessRight Right(string privilegeKey, IRoleType roleType)
        {
            // The right pairs a privilege key with the one role type it is granted for.
            return AnsweringProxy.For<IUserAccessRight>(new Dictionary<string, object>
            {
                { "get_PrivilegeKey", privilegeKey },
                { "get_AssociatedRoleTypes", new[] { roleType } }
            });
        }

        private class Host : IHostImportExportItemsViewObject
        {
            /// <summary>
            /// The host starts as import, so setting false in a test is a real switch to export.
            /// </summary>
            private bool m_IsImport = true;

            public Host(List<Item> items)
            {
                // The items list is the BindingSource's data source, so Position and Current move
                // over these items.
                ItemsBindingSource = new BindingSource { DataSource = items };
            }

            public bool IsImport
            {
                get { return m_IsImport; }
                // The value is stored before the event is raised, so handlers read the new
                // setting.
                set { m_IsImport = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsImport))); }
            }

            public BindingSource ItemsBindingSource { get; }
            public bool IsDirty { get; set; }
            public event PropertyChangedEventHandler PropertyChanged;
        }

        private class Item : ICommodityCodeItemViewObject
        {
            private string m_CommodityCode;

            public string CommodityCode
            {
                get { return m_CommodityCode; }
                // Raising PropertyChanged here lets a test see any code the presenter writes back
                // to the item.
                set { m_CommodityCode = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CommodityCode))); }
            }

            public string FullTaricCommodityCode { get; set; }
            public string CommodityAdditionalCode1 { get; set; }
            public string CommodityAdditionalCode2 { get; set; }
            public string CommodityAdditionalCode3 { get; set; }
            public string CommodityAdditionalCode4 { get; set; }
            /// <summary>
            /// The list is made once with the item and never replaced.
            /// </summary>
            public BindingList<CommodityAdditionalCodeViewObject> CommodityAdditionalCodes { get; } = new BindingList<CommodityAdditionalCodeViewObject>();
            public string ExcessAdditionalCommodityCodes { get; set; }
            public void ClearCommodityAdditionalCodes() { }
            public event PropertyChangedEventHandler PropertyChanged;
        }
    }
}
