/*
 * Builds an editable grid of C21 documents with seven columns: level, document code, status,
 * reference, part, quantity and reason. The Unity container given to the constructor goes to the
 * document code repository handler. The lookup settings added through AddLookupEditColumnSetting
 * shape that same code column. ConfigureColumns indexes the "DocumentCode" entry, so it must be
 * present by then, or KeyNotFoundException is thrown. ConfigureGridSettings disables grouping,
 * filtering, customisation, multi-select and best fit, and keeps the grid editable.
 */
#region

using System.Collections.Generic;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;

using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class ExportC21DocumentGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
    {
        protected IUnityContainer UnityContainer { get; private set; }
        public Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings { get; private set; }

        public ExportC21DocumentGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            LookupEditColumnSettings = new Dictionary<string, IGridLookupEditColumnSettings>();
        }

        /// <summary>
        /// Adding a name that is already present throws ArgumentException, so each key can be
        /// registered once per builder instance.
        /// </summary>
        public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }

        protected override void ConfigureColumns()
        {
            // As on the AI statement grid, the level accepts a single uppercase H or I, so "I"
            // passes and "HH" fails.
            GridViewAdapter.AddColumn(
                Resources.C21LevelColumnCaption,
                Utilities.GetMemberName<C21Document>(c21Document => c21Document.Level),
                50)
                  .DefaultPosition(10)
                  .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.String, @"^[H-I]{1}$")
                  .ReadOnly(false)
                  .CreateColumn();

                // Code values come from C21DocumentCodeRepositoryHandler. The lookup settings
                // applied here are the ones registered under "DocumentCode", and a misspelled key
                // only shows up as an exception when the columns are built.
                GridViewAdapter.AddColumn(
                    Resources.DocumentCodeColumnCaption,
                    Utilities.GetMemberName<C21Document>(c21Document => c21Document.DocumentCode),
                    50)
                      .DefaultPosition(100)
                      .Repository(new C21DocumentCodeRepositoryHandler(UnityContainer, false))
                      .SetLookupEditColumnSettings(LookupEditColumnSettings["DocumentCode"])
                      .ReadOnly(false)
                      .CreateColumn();
            
                // Status uses DocumentStatusCodeHeaderRepositoryHandler, which takes no container
                // and, unlike the code column, gets no lookup settings.
                GridViewAdapter.AddColumn(
                    Resources.DocumentStatusColumnCaption,
                    Utilities.GetMemberName<C21Document>(c21Document => c21Document.DocumentStatus),
                    40)
                      .DefaultPosition(200)
                      .Repository(new DocumentStatusCodeHeaderRepositoryHandler())
                      .ReadOnly(false)
                      .CreateColumn();


                // Reference, part and reason have no Mask call here. The item-level document grid
                // limits the same fields to 35, 5 and 70 characters.
                GridViewAdapter.AddColumn(
                    Resources.DocumentReferenceColumnCaption,
                    Utilities.GetMemberName<C21Document>(c21Document => c21Document.Reference),
                    150)
                      .DefaultPosition(300)
                      .ReadOnly(false)
                      .CreateColumn();

                GridViewAdapter.AddColumn(
                    Resources.DocumentPartColumnCaption,
                    Utilities.GetMemberName<C21Document>(c21Document => c21Document.Part),
                    40)
                      .DefaultPosition(400)
                      .ReadOnly(false)
                      .CreateColumn();

                // Quantity allows 1 to 11 integer digits and an optional dot followed by 1 to 3
                // digits. "12345.678" passes, while "1.2345", "1." and ".5" fail. It is a string
                // mask type, so only digit counts are checked, not a numeric range.
                GridViewAdapter.AddColumn(
                    Resources.DocumentQuantityColumnCaption,
                    Utilities.GetMemberName<C21Document>(c21Document => c21Document.Quantity),
                    90)
                      .DefaultPosition(500)
                      .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.String, @"^[0-9]{1,11}(\.[0-9]{1,3})?$")
                      .ReadOnly(false)
                      .CreateColumn();

                GridViewAdapter.AddColumn(
                    Resources.DocumentReasonColumnCaption,
                    Utilities.GetMemberName<C21Document>(c21Document => c21Document.Reason),
                    120)
                      .DefaultPosition(600)
                      .ReadOnly(false)
                      .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowBestFitOptions = false;
        }
    }
}
