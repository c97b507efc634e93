/*
 * Defines the editable grid for chargeable dimension rows. ConfigureColumns adds seven columns,
 * each bound by member name to a property of
 * MaintainChargeableVolume.ChargeableDimensionsViewObject, with a resource caption, a width, a
 * default position, and either an input mask or a lookup repository. ConfigureGridSettings makes
 * the grid editable with single-row select and turns sorting, filtering and grouping off. Both
 * methods override SequoiaEntityGridBuilderBase, which decides when they run.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Client.Job.GridBuilders.Repository;

namespace CYRETIX.Sequoia.Client.Job.GridBuilders
{
    /// <summary>
    /// This class configures the grid used to configure Chargeable Dimension on the Chargeable Volume
    /// </summary>
    public class ChargeableDimensionGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Configures columns in Charegeable dimensions grid
        /// </summary>
        protected override void ConfigureColumns()
        {
            // DefaultPosition values are spaced by 100 (100 to 700), so a new column can go
            // between two existing ones without renumbering. The lambda passed to GetMemberName is
            // checked by the compiler, so renaming the property breaks the build rather than the
            // binding. This mask accepts one to four digits, so pieces range from 0 to 9999, and a
            // blank or a sign is rejected.
            GridViewAdapter.AddColumn(Resources.ChargeableDimensionGridBuilderNumberOfPiecesColumnCaption,
                Utilities.GetMemberName<MaintainChargeableVolume.ChargeableDimensionsViewObject>(x => x.NumberOfPieces), 80)
                                    .DefaultPosition(100)
                                    .DefaultVisible(true)
                                    .Mask(CYRETIXMaskType.Integer, "^[0-9]{1,4}$")
                                    .CreateColumn();
            // Length, width and height share one mask of one to five digits, so each takes 0 to
            // 99999 with no decimal point.
            GridViewAdapter.AddColumn(Resources.ChargeableDimensionGridBuilderLengthColumnCaption,
                Utilities.GetMemberName<MaintainChargeableVolume.ChargeableDimensionsViewObject>(x => x.Length), 80)
                                    .DefaultPosition(200)
                                    .DefaultVisible(true)
                                    .Mask(CYRETIXMaskType.Integer, "^[0-9]{1,5}$")
                                    .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ChargeableDimensionGridBuilderWidthColumnCaption,
                Utilities.GetMemberName<MaintainChargeableVolume.ChargeableDimensionsViewObject>(x => x.Width), 80)
                                    .DefaultPosition(300)
                                    .DefaultVisible(true)
                                    .Mask(CYRETIXMaskType.Integer, "^[0-9]{1,5}$")
                                    .CreateColumn();
            GridViewAdapter.AddColumn(Resources.ChargeableDimensionGridBuilderHeightColumnCaption,
                            Utilities.GetMemberName<MaintainChargeableVolume.ChargeableDimensionsViewObject>(x => x.Height), 80)
                                    .DefaultPosition(400)
                                    .DefaultVisible(true)
                                    .Mask(CYRETIXMaskType.Integer, "^[0-9]{1,5}$")
                                    .CreateColumn();
            // The weight pattern takes up to eleven whole digits and an optional fraction of one
            // to three digits, so 12.5 and 12.500 pass but 12. and 12.5000 do not.
            GridViewAdapter.AddColumn(Resources.ChargeableDimensionGridBuilderGrossWeightColumnCaption,
                Utilities.GetMemberName<MaintainChargeableVolume.ChargeableDimensionsViewObject>(x => x.GrossWeight), 80)
                                    .DefaultPosition(500)
                                    .DefaultVisible(true)
                                    .Mask(CYRETIXMaskType.Integer, @"^[0-9]{1,11}(\.[0-9]{1,3})?$")
                                    .CreateColumn();
            // Package kind has no mask; its values come from PackageKindRepositoryHandler,
            // attached through Repository instead of Mask.
            GridViewAdapter.AddColumn(Resources.ChargeableDimensionGridBuilderPackageKindColumnCaption,
                Utilities.GetMemberName<MaintainChargeableVolume.ChargeableDimensionsViewObject>(x=>x.PackageKind),80)
                .DefaultPosition(600)
                .DefaultVisible(true)
                .Repository(new PackageKindRepositoryHandler())
                .CreateColumn();
            // Marks is the only wide column (400 against 80). Its pattern accepts 1 to 42
            // characters from ASCII letters, digits, space and the listed punctuation, so an
            // underscore or an accented letter makes the value fail.
            GridViewAdapter.AddColumn(Resources.ChargeableDimensionGridBuilderMarksColumnCaption,
                Utilities.GetMemberName<MaintainChargeableVolume.ChargeableDimensionsViewObject>(x => x.Marks), 400)
                .DefaultPosition(700)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.Integer, @"^[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,42}$")
                .CreateColumn();
        }

        /// <summary>
        /// Configures grid settings when this grid is loaded
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Rows can be edited but only one can be selected at a time, and users cannot sort,
            // filter or group through the column headers.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.ShowRecordIndicator = false;
            // The context menu is found through this fixed URI string, so renaming the class does
            // not change which menu appears.
            GridViewAdapter.ContextMenuUri = "contextMenu://ChargeableDimensionGridBuilder";
        }
    }

}
