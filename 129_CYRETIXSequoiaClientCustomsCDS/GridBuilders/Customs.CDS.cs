/*
 * Defines the grid builders for the customs declaration screens. Each class derives from
 * SequoiaEntityGridBuilderBase, carries a GridBuilderId attribute and overrides two hooks.
 * ConfigureColumns adds columns through the GridViewAdapter's fluent chain: a caption from
 * Resources, a bound property name, a number, a default position and visibility, and sometimes a
 * read-only flag or a regex mask, ending with CreateColumn. ConfigureGridSettings then sets
 * grid-wide flags on the same adapter, such as selection, read-only state, filtering, sorting,
 * grouping and customisation. The three C21 grids stay editable and mask their cells, while every
 * other builder sets the whole grid to read-only.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders {
    using System;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
    using DevExpress.XtraGrid.Views.Grid;
    using System.Windows.Forms;
    using DevExpress.XtraGrid;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.DeclarationReportsDialog;
    using CYRETIX.Sequoia.Client.Customs.CDS.TemplateList;
    using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
    using Microsoft.Practices.Unity;
    using CYRETIX.Sequoia.Client.Interface;
    using DevExpress.XtraBars;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using DevExpress.XtraGrid.Views.Base;


    /// <summary>
    /// Used to explicitly configure the C21 Additional Information Grid
    /// </summary>
    [GridBuilderId("7aba4b29-acf9-4293-8379-d55b8d6a31c9")]
    public class C21AdditionalInformationGridBuilder : SequoiaEntityGridBuilderBase {
        /// <summary>
        /// Configures the columns for this grid.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The lambda passed to GetMemberName names the Level property in code, so removing or
            // renaming that property without updating the lambda stops compilation. The mask
            // accepts exactly one character, H or I, and {1} adds nothing beyond the single class:
            // "H" passes, while "HI", "h" and an empty cell do not.
            this.GridViewAdapter.AddColumn(Resources.LevelColumnCaption, Utilities.GetMemberName<AdditionalInformationViewObject>(x => x.Level), 60)
                                .DefaultPosition(100)
                                .DefaultVisible(true)
                                .Mask(CYRETIXMaskType.Manual, @"^[HI]{1}$")
                                .CreateColumn();

            // The Code mask accepts 1 to 17 characters drawn from upper-case letters, digits,
            // space and the listed punctuation. Lower-case letters are not in the class, so "AB12"
            // passes and "ab12" does not, and an 18-character value fails the length bound.
            this.GridViewAdapter.AddColumn(Resources.AdditionalInformationGridBuilderCodeColumnCaption, Utilities.GetMemberName<AdditionalInformationViewObject>(x => x.Code), 80)
                                .DefaultPosition(200)
                                .DefaultVisible(true)
                                .Mask(CYRETIXMaskType.Manual, @"^[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>]{1,17}$")
                                .CreateColumn();

            // Uses the same character class as the Code column with the upper bound raised to 512,
            // so long upper-case text fits, but an empty description still fails the minimum of
            // one character.
            this.GridViewAdapter.AddColumn(Resources.AdditionalInformationGridBuilderDescriptionColumnCaption, Utilities.GetMemberName<AdditionalInformationViewObject>(x => x.Description), 200)
                                .DefaultPosition(300)
                                .DefaultVisible(true)
                                .Mask(CYRETIXMaskType.Manual, @"^[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>]{1,512}$")
                                .CreateColumn();
        }

        /// <summary>
        /// Configures the grid with general settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Overall Grid settings
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ShowRecordIndicator = false;
            // This grid is left editable, which is why its columns carry masks. Every builder
            // outside the three C21 grids sets ReadOnly to true.
            this.GridViewAdapter.ReadOnly = false;

            // Column settings
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = true;
            this.GridViewAdapter.AllowColumnCustomisation = false;

            this.GridViewAdapter.AllowSort = false;
            this.GridViewAdapter.AllowCustomisationSaving = false;

            this.GridViewAdapter.AllowGroupBy = false;
        }
    }

    /// <summary>
    /// Used to explicitly configure the C21 Container grid.
    /// </summary>
    [GridBuilderId("9b300409-8370-4db2-88fd-7ecfe607b04a")]
    public class C21ContainerGridBuilder : SequoiaEntityGridBuilderBase {
        /// <summary>
        /// Configures the columns for this grid.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The Container Level column reuses the H-or-I mask and the caption resource of the
            // other two C21 grids, so changing the allowed levels means making the same edit in
            // all three builders.
            this.GridViewAdapter.AddColumn(Resources.LevelColumnCaption, Utilities.GetMemberName<ContainerViewObject>(x => x.Level), 60)
                                .DefaultPosition(100)
                                .DefaultVisible(true)
                                .Mask(CYRETIXMaskType.Manual, @"^[HI]{1}$")
                                .CreateColumn();

            // The container number mask has the same upper-case character set and 17-character
            // bound as the Additional Information code: a 17-character value passes and an
            // 18-character one fails.
            this.GridViewAdapter.AddColumn(Resources.ContainerGridBuilderIdentificationNumberColumnCaption, Utilities.GetMemberName<ContainerViewObject>(x => x.Number), 200)
                                .DefaultPosition(200)
                                .DefaultVisible(true)
                                .Mask(CYRETIXMaskType.Manual, @"^[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>]{1,17}$")
                                .CreateColumn();
        }

        /// <summary>
        /// Configures the grid with general settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Overall Grid settings
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ShowRecordIndicator = false;
            // These settings match the C21 Additional Information grid flag for flag, so a change
            // meant for every C21 grid has to be repeated in each builder.
            this.GridViewAdapter.ReadOnly = false;

            // Column settings
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = true;
            this.GridViewAdapter.AllowColumnCustomisation = false;

            this.GridViewAdapter.AllowSort = false;
            this.GridViewAdapter.AllowCustomisationSaving = false;

            this.GridViewAdapter.AllowGroupBy = false;
        }
    }

    /// <summary>
    /// Used to explicitly configure the C21 Previous Document Grid
    /// </summary>
    [GridBuilderId("52FEACB2-91D5-417C-A675-A01908633B21")]
    public class C21PreviousDocumentGridBuilder : SequoiaEntityGridBuilderBase {
        /// <summary>
        /// Configures the columns for this grid.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Same single-character H-or-I mask as the other C21 Level columns.
            this.GridViewAdapter.AddColumn(Resources.LevelColumnCaption, Utilities.GetMemberName<PreviousDocumentViewObject>(x => x.Level), 60)
                                .DefaultPosition(100)
                                .DefaultVisible(true)
                                .Mask(CYRETIXMaskType.Manual, @"^[HI]{1}$")
                                .CreateColumn();

            // Category accepts exactly one upper-case letter: "Z" passes, while "Z1", "z" and an
            // empty cell fail.
            this.GridViewAdapter.AddColumn(Resources.C21PreviousDocumentGridBuilderCategoryColumnCaption, Utilities.GetMemberName<PreviousDocumentViewObject>(x => x.Category), 60)
                                .DefaultPosition(200)
                                .DefaultVisible(true)
                                .Mask(CYRETIXMaskType.Manual, @"^[A-Z]{1}$")
                                .CreateColumn();

            // Type accepts one to three upper-case letters or digits with no spaces or
            // punctuation, so "N3" passes and "N-3" does not.
            this.GridViewAdapter.AddColumn(Resources.PreviousDocumentTypeColumnCaption, Utilities.GetMemberName<PreviousDocumentViewObject>(x => x.Type), 60)
                                .DefaultPosition(300)
                                .DefaultVisible(true)
                                .Mask(CYRETIXMaskType.Manual, @"^[A-Z0-9]{1,3}$")
                                .CreateColumn();

            // Reference shares the upper-case character set used by the code and description
            // masks, bounded to 1 to 35 characters.
            this.GridViewAdapter.AddColumn(Resources.PreviousDocumentReferenceColumnCaption, Utilities.GetMemberName<PreviousDocumentViewObject>(x => x.Reference), 160)
                                .DefaultPosition(400)
                                .DefaultVisible(true)
                                .Mask(CYRETIXMaskType.Manual, @"^[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>]{1,35}$")
                                .CreateColumn();

            // Identifier accepts one to five digits only: "00012" passes because leading zeros are
            // not rejected, while "123456" and "12a" fail.
            this.GridViewAdapter.AddColumn(Resources.PreviousDocumentIdentifierColumnCaption, Utilities.GetMemberName<PreviousDocumentViewObject>(x => x.Identifier), 80)
                                .DefaultPosition(500)
                                .DefaultVisible(true)
                                .Mask(CYRETIXMaskType.Manual, @"^[0-9]{1,5}$")
                                .CreateColumn();
        }

        /// <summary>
        /// Configures the grid with general settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Overall Grid settings
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ShowRecordIndicator = false;
            // These settings are identical to those of the other two C21 builders above.
            this.GridViewAdapter.ReadOnly = false;

            // Column settings
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = true;
            this.GridViewAdapter.AllowColumnCustomisation = false;

            this.GridViewAdapter.AllowSort = false;
            this.GridViewAdapter.AllowCustomisationSaving = false;

            this.GridViewAdapter.AllowGroupBy = false;
        }
    }

    /// <summary>
    /// Grid for Declaration Template List
    /// </summary>
    [GridBuilderId("f0691652-f1c0-4c37-ae9e-9fd5dfb20b32")]
    public class DeclarationTemplateListGridBuilder : SequoiaEntityGridBuilderBase {
        /// <summary>
        /// Each template column is marked ReadOnly(true) on top of the grid-wide ReadOnly set in
        /// ConfigureGridSettings. Positions start at 0, and Account sits at 150, between Template
        /// Name at 100 and Description at 200.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // TemplatesType
            this.GridViewAdapter.AddColumn(Resources.TemplateListTypeColumnCaption, Utilities.GetMemberName<DeclarationTemplateListViewObject>(x => x.Type), 80)
                                .DefaultPosition(0)
                                .ReadOnly(true)
                                .DefaultVisible(true)
                                .CreateColumn();

            // Template Name
            this.GridViewAdapter.AddColumn(Resources.TemplateListTemplateNameColumnCaption, Utilities.GetMemberName<DeclarationTemplateListViewObject>(x => x.TemplateName), 300)
                                .DefaultPosition(100)
                                .ReadOnly(true)
                                .DefaultVisible(true)
                                .CreateColumn();

            // Account
            this.GridViewAdapter.AddColumn(Resources.TemplateListAccountColumnCaption, Utilities.GetMemberName<DeclarationTemplateListViewObject>(x => x.AccountDisplayValue), 150)
                                .DefaultPosition(150)
                                .ReadOnly(true)
                                .DefaultVisible(true)
                                .CreateColumn();

            // TemplateDescription
            this.GridViewAdapter.AddColumn(Resources.TemplateListTemplateDescriptionColumnCaption, Utilities.GetMemberName<DeclarationTemplateListViewObject>(x => x.TemplateDescription), 400)
                                .DefaultPosition(200)
                                .ReadOnly(true)
                                .DefaultVisible(true)
                                .CreateColumn();

            // Created By comes last at position 300. Like every column in this grid it has no
            // mask, and all of them are read-only.
            this.GridViewAdapter.AddColumn(Resources.TemplateListCreatedByColumnCaption, Utilities.GetMemberName<DeclarationTemplateListViewObject>(x => x.CreatedBy), 200)
                                .DefaultPosition(300)
                                .ReadOnly(true)
                                .DefaultVisible(true)
                                .CreateColumn();
        }

        /// <summary>
        /// Unlike the C21 grids, this grid turns filtering, sorting and grouping on and best fit
        /// off. It never assigns AllowColumnCustomisation or AllowCustomisationSaving, so those
        /// keep whatever value the adapter already has when this method runs.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Overall Grid settings
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ShowRecordIndicator = false;
            this.GridViewAdapter.ReadOnly = true;

            this.GridViewAdapter.AllowColumnFiltering = true;
            this.GridViewAdapter.AllowBestFitOptions = false;

            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowGroupBy = true;

        }
    }

    /// <summary>
    /// Columns here are bound by string literals, which the compiler does not check against any
    /// type, so a renamed property has to be updated in these strings by hand.
    /// </summary>
    [GridBuilderId("AA1B56A8-47EB-4CED-9710-6AA99E6F5518")]
    public class CrmAdditionalInformationGridBuilder : SequoiaEntityGridBuilderBase
    {
        // Configures the columns for this grid.
        protected override void ConfigureColumns()
        {
            this.GridViewAdapter.AddColumn(Resources.CrmAdditionalInformationGridBuilderDescriptionColumnCaption, "RecordDescription", 100)
                                .DefaultPosition(100)
                                .DefaultVisible(true)
                                .CreateColumn();

            // Code and Description share their names with the C21 Additional Information
            // properties, but here they carry no mask because this grid is read-only.
            this.GridViewAdapter.AddColumn(Resources.CrmAdditionalInformationGridBuilderAiCodeColumnCaption, "Code", 80)
                                .DefaultPosition(200)
                                .DefaultVisible(true)
                                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CrmAdditionalInformationGridBuilderAiDescriptionColumnCaption, "Description", 200)
                                .DefaultPosition(300)
                                .DefaultVisible(true)
                                .CreateColumn();

        }

        // Configures the grid with general settings.
        protected override void ConfigureGridSettings()
        {
            // Overall Grid settings
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ShowRecordIndicator = false;
            // Apart from ReadOnly being true, these settings match the C21 grids flag for flag.
            this.GridViewAdapter.ReadOnly = true;

            // Column settings
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = true;
            this.GridViewAdapter.AllowColumnCustomisation = false;

            this.GridViewAdapter.AllowSort = false;
            this.GridViewAdapter.AllowCustomisationSaving = false;

            this.GridViewAdapter.AllowGroupBy = false;
        }

    }

  // This class controls the configuration for the data grid that displays DocumentCertificateAuthorisationReference.
  // This class acts on a particular instance of the data grid, which is 
  // unique based on the GridBuilderId, and outlines the columns, filtering and layout of the grid.
  [GridBuilderId("98c40b07-f774-48a8-aeb7-88bd889ad9dc")]
  public class CrmCdsDocumentCertificateAuthorisationAdditionalReferenceGridBuilder : SequoiaEntityGridBuilderBase {
    /// <summary>
    /// Configures the columns for the specific grid.
    /// </summary>
    protected override void ConfigureColumns() {
      //// UI Column Definitions
      GridViewAdapter.AddColumn(Resources.CrmCdsDocumentCertificateAuthorisationAdditionalReferenceGridBuilderDescriptionColumnCaption, "Description", 79)
                     .DefaultPosition(100)
                     .DefaultVisible(true)
                     .CreateColumn();

      GridViewAdapter.AddColumn(Resources.CrmCdsDocumentCertificateAuthorisationAdditionalReferenceGridBuilderTypeColumnCaption, "Type", 38)
                     .DefaultPosition(200)
                     .DefaultVisible(true)
                     .CreateColumn();

      // From Status onward the captions come from DocumentCertificateAuthorisationReference
      // resources; only the Description and Type captions use Crm-prefixed resource names.
      GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderStatusColumnCaption, "Status", 42)
                     .DefaultPosition(300)
                     .DefaultVisible(true)
                     .CreateColumn();

      GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderReferenceColumnCaption, "Reference", 100)
                     .DefaultPosition(400)
                     .DefaultVisible(true)
                     .CreateColumn();

      GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderUnitsColumnCaption, "Unit", 40)
                     .DefaultPosition(500)
                     .DefaultVisible(true)
                     .CreateColumn();

      // Quantity is the only column with a mask in this read-only grid.
      GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderQuantityColumnCaption, "Quantity", 70)
                     .DefaultPosition(600)
                     .DefaultVisible(true)
                     .Mask(CYRETIXMaskType.Manual, @"^[0-9]{0,16}|[0-9]{0,15}\.[0-9]|[0-9]{0,14}\.[0-9]{2}|[0-9]{0,13}\.[0-9]{3}$")
                     .CreateColumn();

      GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderValidityDateColumnCaption, "ValidityDate", 70)
                     .DefaultPosition(700)
                     .DefaultVisible(true)
                     .CreateColumn();

      // Position 720 falls between ValidityDate at 700 and Reason at 800, which matches the order
      // in which the three columns are added.
      GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderIssuingAuthorityColumnCaption, "IssuingAuthority", 101)
                     .DefaultPosition(720)
                     .DefaultVisible(true)
                     .CreateColumn();

      GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderReasonColumnCaption, "Reason", 100)
                     .DefaultPosition(800)
                     .DefaultVisible(true)
                     .CreateColumn();

      // The authorisation holder type and number columns start hidden through
      // DefaultVisible(false), and they are the only columns in any builder here that are not
      // visible by default.
      GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderAuthorisationTypeColumnCaption, "AuthorisationHolderType", 68)
                     .DefaultPosition(900)
                     .DefaultVisible(false)
                     .CreateColumn();

      GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderAuthorisationNumberColumnCaption, "AuthorisationHolderNumber", 100)
                     .DefaultPosition(1000)
                     .DefaultVisible(false)
                     .CreateColumn();

    }

    /// <summary>
    /// Configures the grid with general settings.
    /// </summary>
    protected override void ConfigureGridSettings() {
      // Overall Grid settings
      this.GridViewAdapter.AllowMultipleRowSelect = false;
      this.GridViewAdapter.ShowBorder = false;
      this.GridViewAdapter.ShowRecordIndicator = false;
      this.GridViewAdapter.ReadOnly = true;

      // Column settings
      this.GridViewAdapter.AllowColumnFiltering = false;
      this.GridViewAdapter.AllowBestFitOptions = false;
      // This is the only builder here that sets AllowColumnCustomisation and
      // AllowCustomisationSaving to true. Together with ReadOnly being true and best fit being
      // off, these are where it departs from the C21 settings.
      this.GridViewAdapter.AllowColumnCustomisation = true;

      this.GridViewAdapter.AllowSort = false;
      this.GridViewAdapter.AllowCustomisationSaving = true;

      this.GridViewAdapter.AllowGroupBy = false;
    }
  }

    /// <summary>
    /// Used to explicitly configure the "Client Relationship" screen's grid.
    /// </summary>
    [GridBuilderId("3c1d9f9e-9240-4b6e-8bec-f771dbdded15")]
    public class CrmClientRelationshipGridBuilder : SequoiaEntityGridBuilderBase {
        /// <summary>
        /// Configures the columns for the specific grid.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Customer, exporter and importer display names are bound by string literal at
            // positions 100, 200 and 300, so their default order follows the order in which they
            // are added.
            this.GridViewAdapter.AddColumn(Resources.ClientRelationshipCustomerGridColumnCaption, "CustomerDisplayName", 100)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ClientRelationshipExporterGridColumnCaption, "ExporterDisplayName", 100)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ClientRelationshipImporterGridColumnCaption, "ImporterDisplayName", 100)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();
        }

        /// <summary>
        /// Configures the grid with general settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Overall Grid settings
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ShowRecordIndicator = false;
            // These settings match the CrmAdditionalInformation grid flag for flag, so a shared
            // change needs making in both builders.
            this.GridViewAdapter.ReadOnly = true;

            // Column settings
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = true;
            this.GridViewAdapter.AllowColumnCustomisation = false;

            this.GridViewAdapter.AllowSort = false;
            this.GridViewAdapter.AllowCustomisationSaving = false;

            this.GridViewAdapter.AllowGroupBy = false;
        }
    }

    /// <summary>
    /// Declaration Reports Grid Configuration
    /// </summary>
    [GridBuilderId("baa74ef7-d647-4017-aa45-3cd0b823ba1d")]
    public class DeclarationReportsGridBuilder : SequoiaEntityGridBuilderBase {

        #region protected overriden methods

        /// <summary>
        /// Configures the columns for the specific grid.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Report Name Column
            this.GridViewAdapter.AddColumn(Resources.DeclarationReportNameCaption, Utilities.GetMemberName<DeclarationReportsListViewObject>(x => x.ReportName), 100)
                                .DefaultPosition(200)
                                .DefaultVisible(true)
                                .CreateColumn();

            // Report Date Column
            this.GridViewAdapter.AddColumn(Resources.DeclarationReportDatedCaption, Utilities.GetMemberName<DeclarationReportsListViewObject>(x => x.ReportDate), 50)
                                .DefaultPosition(300)
                                .DefaultVisible(true)
                                .CreateColumn();
        }

        /// <summary>
        /// Configures the grid with general settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Overall Grid settings
            this.GridViewAdapter.AllowMultipleRowSelect = true;
            // This is the only builder here that allows multiple row selection, so more than one
            // report row can be selected at a time.
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ShowRecordIndicator = false;
            this.GridViewAdapter.ReadOnly = true;

            // Column settings
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = true;
            this.GridViewAdapter.AllowColumnCustomisation = false;
            // Sorting is on, so the report name and date columns can be reordered by the user,
            // while filtering and grouping stay off.
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowCustomisationSaving = false;

            this.GridViewAdapter.AllowGroupBy = false;
        }

        #endregion

    }

    [GridBuilderId("A9431CE5-F68C-43EB-A570-D35E82FEF1E5")]
    public class GoodsLocationDefaultsGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Positions 20, 30 and 40 keep description, goods location and shed in the order they are
        /// added. Each column is bound through GetMemberName on CdsGoodsLocationViewObject.
        /// </summary>
        protected override void ConfigureColumns()
        {

            this.GridViewAdapter.AddColumn(Resources.GoodLocationDefaultsGridDescriptionColumnCaption, Utilities.GetMemberName<CdsGoodsLocationViewObject>(x => x.Description), 400)
                                .DefaultPosition(20)
                                .DefaultVisible(true)
                                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.GoodLocationDefaultsGridGoodsLocationColumnCaption, Utilities.GetMemberName<CdsGoodsLocationViewObject>(x => x.GoodsLocationToDisplay), 200)
                                .DefaultPosition(30)
                                .DefaultVisible(true)
                                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.GoodLocationDefaultsGridShedColumnCaption, Utilities.GetMemberName<CdsGoodsLocationViewObject>(x => x.Shed), 100)
                                .DefaultPosition(40)
                                .DefaultVisible(true)
                                .CreateColumn();
        }

        /// <summary>
        /// Only seven flags are set here. ShowBorder, ShowRecordIndicator, AllowSort,
        /// AllowColumnCustomisation and AllowCustomisationSaving are not assigned, so they keep
        /// whatever value the adapter already has.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowGroupBy = false;
            // AllowFilterEditing and DisableContextMenus are set only in this builder; no other
            // grid in this file assigns them.
            this.GridViewAdapter.AllowFilterEditing = false;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.DisableContextMenus = true;
            this.GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
