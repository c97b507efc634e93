/*
 * Plain settings bag for a combo box column, passed to SequoiaEntityGridColumnOptions.ComboBox and
 * kept as given; it holds no logic.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder {
	public class ComboBoxColumnSettings {
		public IList<String> ComboBoxItems { get; set; }
		public string EditMask { get; set; }
		public string PlaceHolderItem { get; set; }
		public Func<string, string> ParseEditValue { get; set; }
		public bool ShouldDisableDropDownValueEdit { get; set; }
	}
}
