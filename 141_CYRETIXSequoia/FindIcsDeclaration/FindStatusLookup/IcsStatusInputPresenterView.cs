/*
 * Shows one dropdown of declaration statuses and turns the selection into query values. The
 * presenter attaches itself and supplies the list through SetDataSource, which keeps the list for
 * later lookups by code and binds it to the editor. GetInputValues yields the selected item's
 * Code, or a single null when nothing is chosen. SetInputValues does the reverse, matching the
 * first value against the stored codes. Every editor change raises ValueExists with whether
 * anything is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input;

namespace CYRETIX.Sequoia.Client.Ics.FindIcsDeclaration.FindStatusLookup
{
	public partial class IcsStatusInputPresenterView : DevExpress.XtraEditors.XtraUserControl, IIcsStatusInputView
	{
		private IList<IcsStatusInputViewObject> m_ViewObject;

		public IcsStatusInputPresenterView()
		{
			InitializeComponent();
			singleLookUpEdit.EditValueChanged += OnLookupEditChanged;
		}

		public IQueryInputPresenter Presenter { get; private set; }

		public void SetPresenter(IQueryInputPresenter presenter)
		{
			Presenter = presenter;
		}


		public void SetDataSource(IList<IcsStatusInputViewObject> icsStatusInputViewObjects)
		{
			m_ViewObject = icsStatusInputViewObjects;
			
			SetupLookupEdit(singleLookUpEdit, icsStatusInputViewObjects);
		}


		private void SetupLookupEdit(DevExpress.XtraEditors.LookUpEdit lookUpEdit, IList<IcsStatusInputViewObject> dataSource)
		{
			lookUpEdit.Properties.DataSource = dataSource;
		}

		public IEnumerable<object> GetInputValues()
		{
			var icsStatusInputViewObject = singleLookUpEdit.EditValue as IcsStatusInputViewObject;
			yield return icsStatusInputViewObject?.Code;
		}

		public void SetInputValues(IEnumerable<object> matchArgument)
		{
			if (matchArgument == null)
			{
				return;
			}

			// This needs SetDataSource to have run first. A code missing from the stored list
			// leaves the editor set to null.
			var code = (int) matchArgument.First();

			var viewObject = m_ViewObject.FirstOrDefault(x => x.Code == code);
			singleLookUpEdit.EditValue = viewObject;
		}

		public void TearDown()
		{
			singleLookUpEdit.EditValueChanged -= OnLookupEditChanged;
		}

		private void OnLookupEditChanged(object sender, EventArgs e)
		{
			var exists = singleLookUpEdit.EditValue != null;
			RaiseValueExists(exists);
		}

		private void RaiseValueExists(bool exists)
		{
			var handler = ValueExists;
			handler?.Invoke(exists);
		}

		public event Action<bool> ValueExists;
	}
}
