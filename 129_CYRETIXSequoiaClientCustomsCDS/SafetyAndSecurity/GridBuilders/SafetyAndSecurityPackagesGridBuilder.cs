/*
 * Builds an editable grid of packages with columns for type, number, shipping marks and number of
 * pieces. Each column has a regex mask that limits what a cell accepts. Default positions 10 to 40
 * set the column order.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
    using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    public class SafetyAndSecurityPackagesGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The type must be exactly two uppercase letters or digits, so "CT" passes but "C" and
            // "ct" do not.
            this.GridViewAdapter.AddColumn(Resources.PackagesGridBuilderTypeColumnCaption, Utilities.GetMemberName<SafetyAndSecurityPackageViewObject>(x => x.Type), 80)
                .DefaultPosition(10)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9]{2}$")
                .CreateColumn();

            // Zero to five digits are allowed, so an empty cell is valid and the largest value is
            // 99999. Signs and decimals are rejected.
            this.GridViewAdapter.AddColumn(Resources.PackagesGridBuilderNumberColumnCaption, Utilities.GetMemberName<SafetyAndSecurityPackageViewObject>(x => x.Number), 100)
                .DefaultPosition(20)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, @"^[0-9]{0,5}$")
                .CreateColumn();

            // Marks may be empty and run up to 140 characters drawn from uppercase letters,
            // digits, space and the listed punctuation.
            this.GridViewAdapter.AddColumn(Resources.PackagesGridBuilderShippingMarks, Utilities.GetMemberName<SafetyAndSecurityPackageViewObject>(x => x.Marks), 200)
               .DefaultPosition(30)
               .DefaultVisible(true)
               .Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>]{0,140}$")
               .CreateColumn();

            // This caption is a fixed string rather than a resource, so it does not change with
            // the resource files. The mask is the same as for Number: zero to five digits.
            this.GridViewAdapter.AddColumn("No. of Pieces", Utilities.GetMemberName<SafetyAndSecurityPackageViewObject>(x => x.NumberOfPieces), 100)
                .DefaultPosition(40)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, @"^[0-9]{0,5}$")
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ShowRecordIndicator = false;
            // Cells stay editable, and best fit can resize columns to their contents.
            this.GridViewAdapter.ReadOnly = false;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = true;
            this.GridViewAdapter.AllowColumnCustomisation = false;
            this.GridViewAdapter.AllowSort = false;
            this.GridViewAdapter.AllowCustomisationSaving = false;
            this.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
