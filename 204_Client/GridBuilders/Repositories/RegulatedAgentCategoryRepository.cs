/*
 * Supplies the drop-down editor for regulated agent categories. It fetches every category lookup
 * through the lookup service with an empty query and sorts them by code. Each one is wrapped in a
 * view object whose text is "Code-Description". That text is both shown and stored, so the grid
 * cell holds a string.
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
    public class RegulatedAgentCategoryRepository : ISequoiaEntityGetRepository
	{
		public RepositoryItem GetRepository(ISequoiaEntityLookupService lookupService, ILookupDialogService dialogService)
		{
			var categoryRepository = new SequoiaEntityLookupEditRepository();
			// Display and value members are both DisplayValue, so picking an item writes its
			// "Code-Description" text into the cell.
			categoryRepository.DisplayMember = Utilities.GetMemberName<CategoryListViewObject>(x => x.DisplayValue);
			categoryRepository.ValueMember = Utilities.GetMemberName<CategoryListViewObject>(x => x.DisplayValue);
			// An empty cell shows blank rather than placeholder text.
			categoryRepository.NullText = string.Empty;

			// Cast throws InvalidCastException if any result is not a category lookup.
			// ScreeningMethodRepository uses OfType instead, which skips such items.
			var categories = lookupService.Lookup(typeof(ICsdRegulatedEntityCategoryLookup), new SequoiaQuery(string.Empty)).Cast<ICsdRegulatedEntityCategoryLookup>().OrderBy(x => x.Code).Select(x => new CategoryListViewObject(x)).ToList();
			categoryRepository.DataSource = categories;

			// Clearing removes any default columns, so the drop-down shows just the one
			// "Categories" column.
			categoryRepository.Columns.Clear();
			categoryRepository.Columns.AddRange(new[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(Utilities.GetMemberName<CategoryListViewObject>(x => x.DisplayValue), "Categories") });

			return categoryRepository;
		}

		/// <summary>
		/// No resources are held, so there is nothing to release.
		/// </summary>
		public void Dispose()
		{
		}

		private class CategoryListViewObject
		{
			public ICsdRegulatedEntityCategoryLookup Lookup { get; private set; }

			public string DisplayValue
			{
				get { return ToString(); }
			}

			public CategoryListViewObject(ICsdRegulatedEntityCategoryLookup lookup)
			{
				Lookup = lookup;
			}

			public override string ToString()
			{
				// For example, code "A" with description "Air" gives "A-Air". A null description
				// gives "A-".
				return string.Format("{0}-{1}", Lookup.Code, Lookup.Description);
			}
		}
	}
}
