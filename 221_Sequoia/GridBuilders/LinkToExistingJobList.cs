/*
 * Builds a grid of seven read-only columns for picking an existing job: reference, customer,
 * origin, destination, packages, consignor and consignee, with captions from Resources. The
 * settings allow sorting, column filtering, column customisation and best fit, but not grouping,
 * filter editing or new rows on the down arrow.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Job.Properties;

namespace CYRETIX.Sequoia.Client.Job.GridBuilders
{
	internal class LinkToExistingJobList : GridBuilderBase
	{
		protected override void ConfigureColumns()
		{
			// Field names here are literal strings, not GetMemberName lambdas, so each must match
			// a property name on the bound rows exactly; a mismatch is not caught at compile time.
			GridViewAdapter.AddColumn(Resources.LinkToExistingJobListJobReferenceCaption, "JobReference", 70)
				.ReadOnly(true)
				.DefaultPosition(100)
				.CreateColumn();
			GridViewAdapter.AddColumn(Resources.LinkToExistingJobListJobCustomerCaption, "Customer", 150)
				.ReadOnly(true)
				.DefaultPosition(200)
				.CreateColumn();
			GridViewAdapter.AddColumn(Resources.LinkToExistingJobListJobOriginCaption, "Origin", 50)
				.ReadOnly(true)
				.DefaultPosition(300)
				.CreateColumn();
			GridViewAdapter.AddColumn(Resources.LinkToExistingJobListJobDestinationCaption, "Destination", 80)
				.ReadOnly(true)
				.DefaultPosition(400)
				.CreateColumn();
			GridViewAdapter.AddColumn(Resources.LinkToExistingJobListJobPackagesCaption, "Packages", 70)
				.ReadOnly(true)
				.DefaultPosition(500)
				.CreateColumn();
			GridViewAdapter.AddColumn(Resources.LinkToExistingJobListJobConsignorCaption, "Consignor", 150)
				.ReadOnly(true)
				.DefaultPosition(600)
				.CreateColumn();
			GridViewAdapter.AddColumn(Resources.LinkToExistingJobListJobConsigneeCaption, "Consignee", 150)
				.ReadOnly(true)
				.DefaultPosition(700)
				.CreateColumn();
		}

		/// <summary>
		/// Each column is already marked ReadOnly(true), and the grid is also set read-only below.
		/// </summary>
		protected override void ConfigureGridSettings()
		{
			GridViewAdapter.AllowMultipleRowSelect = false;
			GridViewAdapter.ShowBorder = false;
			GridViewAdapter.ReadOnly = true;
			GridViewAdapter.AllowBestFitOptions = true;
			GridViewAdapter.AllowColumnFiltering = true;
			GridViewAdapter.AllowColumnCustomisation = true;
			GridViewAdapter.AllowFilterEditing = false;
			GridViewAdapter.AllowGroupBy = false;
			GridViewAdapter.AllowNewRowOnDownArrow = false;
			GridViewAdapter.AllowSort = true;
		}
	}
}
