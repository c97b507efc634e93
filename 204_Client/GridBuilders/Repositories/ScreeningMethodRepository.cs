/*
 * Supplies the drop-down editor for screening methods. It fetches every screening method lookup
 * with an empty query, keeps those of the expected type and sorts them by code. Each one is
 * wrapped in a view object whose "Code-Description" text is both shown and stored. The cell
 * therefore holds that string, not the lookup entity.
 */
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using DevExpress.XtraEditors.Repository;

namespace CYRETIX.Sequoia.Client.Transportation.GridBuilders.Repositories
{
    public class ScreeningMethodRepository : ISequoiaEntityGetRepository
	{
		public RepositoryItem GetRepository(ISequoiaEntityLookupService lookupService, ILookupDialogService dialogService)
		{
			var screeningMethodRepository = new SequoiaEntityLookupEditRepository();
			// Display and value members are both DisplayValue, so the chosen item's text becomes
			// the cell's value.
			screeningMethodRepository.DisplayMember = Utilities.GetMemberName<ScreeningMethodListViewObject>(x => x.DisplayValue);
			screeningMethodRepository.ValueMember = Utilities.GetMemberName<ScreeningMethodListViewObject>(x => x.DisplayValue);
			// An empty cell shows blank rather than placeholder text.
			screeningMethodRepository.NullText = string.Empty;

			// OfType silently drops results that are not screening method lookups, where a Cast
			// would throw.
			var screeningMethods = lookupService.Lookup(typeof(ICsdScreeningMethodLookup), new SequoiaQuery(string.Empty)).OfType<ICsdScreeningMethodLookup>().OrderBy(x => x.Code).Select(x => new ScreeningMethodListViewObject(x)).ToList();
			screeningMethodRepository.DataSource = screeningMethods;

			// Clearing removes any default columns, leaving the single "Screening method(s)"
			// column in the drop-down.
			screeningMethodRepository.Columns.Clear();
			screeningMethodRepository.Columns.AddRange(new[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(Utilities.GetMemberName<ScreeningMethodListViewObject>(x => x.DisplayValue), "Screening method(s)") });

			return screeningMethodRepository;
		}

		/// <summary>
		/// Nothing is held, so Dispose has no work.
		/// </summary>
		public void Dispose()
		{
		}

		private class ScreeningMethodListViewObject
		{
			public ICsdScreeningMethodLookup Lookup { get; private set; }

			public string DisplayValue
			{
				get { return ToString(); }
			}

			public ScreeningMethodListViewObject(ICsdScreeningMethodLookup lookup)
			{
				Lookup = lookup;
			}

			public override string ToString()
			{
				// For example, code "X" with description "Test" gives "X-Test".
				return string.Format("{0}-{1}", Lookup.Code, Lookup.Description);
			}
		}
	}
}
