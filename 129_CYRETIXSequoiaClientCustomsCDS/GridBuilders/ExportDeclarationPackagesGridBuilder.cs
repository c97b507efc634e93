/*
 * Declares two grid builders for package rows bound to PackagesViewObject, each with type, number
 * and shipping-marks columns that carry regular-expression masks. The two classes match in
 * columns, widths, positions, masks and settings. The only difference is that the DataElement
 * variant appends a bracketed tag such as " [6/9]" to each caption. A change to a mask or width in
 * one class needs the same change in the other to keep both grids accepting the same input.
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using System.Linq.Expressions;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
	public class ExportDeclarationPackagesDataElementGridBuilder : SequoiaEntityGridBuilderBase
	{
		protected override void ConfigureColumns()
		{
			// The caption is the resource text plus a space plus the tag; for example, a resource
			// text of "Type" yields "Type [6/9]".
			GridViewAdapter.AddColumn(Properties.Resources.PackagesGridBuilderTypeColumnCaption + " " + "[6/9]", Utilities.GetMemberName<PackagesViewObject>(x => x.Type), 80)
				.DefaultPosition(10)
				.DefaultVisible(true)
				.Mask(CYRETIXMaskType.RegularExpression, @"^[A-Z0-9]{2}$")
				.CreateColumn();

			// The {0,5} quantifier lets an empty value through and caps the value at five digits,
			// so 99999 is the largest accepted value and "123456" fails.
			GridViewAdapter.AddColumn(Properties.Resources.PackagesGridBuilderNumberColumnCaption + " " + "[6/10]", Utilities.GetMemberName<PackagesViewObject>(x => x.Number), 100)
				.DefaultPosition(20)
				.DefaultVisible(true)
				.Mask(CYRETIXMaskType.RegularExpression, @"^[0-9]{0,5}$")
				.CreateColumn();

			// Accepts up to 42 characters drawn from uppercase letters, digits, space and the
			// listed punctuation. Lowercase letters are rejected, and an empty value is accepted.
			GridViewAdapter.AddColumn(Properties.Resources.PackagesGridBuilderShippingMarks + " " + "[6/11]", Utilities.GetMemberName<PackagesViewObject>(x => x.Marks), 230)
				.DefaultPosition(30)
				.DefaultVisible(true)
				.Mask(CYRETIXMaskType.RegularExpression, @"^[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>]{0,42}$")
				.CreateColumn();
		}

		protected override void ConfigureGridSettings()
		{
			// Positions 10, 20 and 30 fix the column order, and with column customisation off
			// users cannot rearrange the columns.
			GridViewAdapter.AllowMultipleRowSelect = false;
			GridViewAdapter.ShowBorder = false;
			GridViewAdapter.ShowRecordIndicator = false;
			GridViewAdapter.ReadOnly = false;
			GridViewAdapter.AllowColumnFiltering = false;
			GridViewAdapter.AllowBestFitOptions = true;
			GridViewAdapter.AllowColumnCustomisation = false;
			GridViewAdapter.AllowSort = false;
			GridViewAdapter.AllowCustomisationSaving = false;
			GridViewAdapter.AllowGroupBy = false;
		}
	}

	public class ExportDeclarationPackagesGridBuilder : SequoiaEntityGridBuilderBase
	{
		protected override void ConfigureColumns()
		{
			GridViewAdapter.AddColumn(Properties.Resources.PackagesGridBuilderTypeColumnCaption, Utilities.GetMemberName<PackagesViewObject>(x => x.Type), 80)
				.DefaultPosition(10)
				.DefaultVisible(true)
				.Mask(CYRETIXMaskType.RegularExpression, @"^[A-Z0-9]{2}$")
				.CreateColumn();

			GridViewAdapter.AddColumn(Properties.Resources.PackagesGridBuilderNumberColumnCaption, Utilities.GetMemberName<PackagesViewObject>(x => x.Number), 100)
				.DefaultPosition(20)
				.DefaultVisible(true)
				.Mask(CYRETIXMaskType.RegularExpression, @"^[0-9]{0,5}$")
				.CreateColumn();

			GridViewAdapter.AddColumn(Properties.Resources.PackagesGridBuilderShippingMarks, Utilities.GetMemberName<PackagesViewObject>(x => x.Marks), 230)
				.DefaultPosition(30)
				.DefaultVisible(true)
				.Mask(CYRETIXMaskType.RegularExpression, @"^[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>]{0,42}$")
				.CreateColumn();
		}

		protected override void ConfigureGridSettings()
		{
			GridViewAdapter.AllowMultipleRowSelect = false;
			GridViewAdapter.ShowBorder = false;
			GridViewAdapter.ShowRecordIndicator = false;
			GridViewAdapter.ReadOnly = false;
			GridViewAdapter.AllowColumnFiltering = false;
			GridViewAdapter.AllowBestFitOptions = true;
			GridViewAdapter.AllowColumnCustomisation = false;
			GridViewAdapter.AllowSort = false;
			GridViewAdapter.AllowCustomisationSaving = false;
			GridViewAdapter.AllowGroupBy = false;
		}
	}
}
