namespace CYRETIX.Sequoia.Composite.WinForms.Views
{
	/// <summary>
	/// Instances of ViewInfoNames hold strings that may be used a keys
	/// into an <see ref="IViewInfo">IViewInfo</see> object.
	/// </summary>
	public static class ViewInfoNames
	{
		public const string Caption = "info://caption";
		public const string RequestedSize = "info://requestedSize";
		public const string ShowMaximiseBox = "info://showMaximiseBox";
		public const string ShowMinimiseBox = "info://showMinimiseBox";
		public const string ShowInTaskBar = "info://showInTaskBar";
		public const string ViewTypeName = "info://viewTypeName";
		public const string MinimumSize = "info://minimumSize";
		public const string SkinName = "info://skinName";
        public const string UseMaximumSize = "info://useMaximumSize";
        public const string MaximumSize = "info://maximumSize";
	}
}
