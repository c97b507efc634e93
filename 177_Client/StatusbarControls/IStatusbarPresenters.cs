using System.Drawing;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls
{
	/// <summary>
	/// Provides members for a owner class, who wants to control the IBarStaticItemPresenter.
	/// </summary>
	public interface IStaticBarItemPresenter
	{
		/// <summary>
		/// Gets or sets the caption.
		/// </summary>
		/// <value>The caption.</value>
		string Caption { get; set; }
		/// <summary>
		/// Gets or sets the width.
		/// </summary>
		/// <value>The width.</value>
		int Width { get; set; }
        /// <summary>
        /// Gets or sets the text aligment.
        /// </summary>
        /// <value>The text aligment.</value>
		StringAlignment TextAlignment { get; set; }
        /// <summary>
        /// Gets or sets the alignment.
        /// </summary>
        /// <value>The alignment.</value>
		ControlAlignment ControlAlignment { get; set; }
	}

	/// <summary>
	/// Provides members for a owner class, who wants to control the IBarButtonPresenter.
	/// </summary>
	public interface IBarButtonPresenter
	{
		/// <summary>
		/// Gets or sets the caption.
		/// </summary>
		/// <value>The caption.</value>
		string Caption { get; set; }
		/// <summary>
		/// Gets or sets the type of the paint style.
		/// </summary>
		/// <value>The type of the paint style.</value>
		ButtonPaintStyle PaintStyle { get; set; }
		/// <summary>
		/// Gets or sets the image.
		/// </summary>
		/// <value>The image.</value>
		Image Image { get; set; }
		/// <summary>
		/// Gets or sets the type of the border.
		/// </summary>
		/// <value>The type of the border.</value>
		BorderType BorderType { get; set; }
        /// <summary>
        /// Gets or sets the alignment.
        /// </summary>
        /// <value>The alignment.</value>
		ControlAlignment ControlAlignment { get; set; }
		/// <summary>
		/// Binds the command.
		/// </summary>
		/// <param name="command">The command.</param>
        void BindCommand(ICommand command);
		/// <summary>
		/// Unbinds the command.
		/// </summary>
		void UnbindCommand();
	}

	/// <summary>
	/// Provides members for a owner class, who wants to control the IProgressBarItemPresenter.
	/// </summary>
	public interface IProgressBarItemPresenter
	{
		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>The value.</value>
		int Value { get; set; }
		/// <summary>
		/// Gets or sets the width.
		/// </summary>
		/// <value>The width.</value>
		int Width { get; set; }
        /// <summary>
        /// Gets or sets the alignment.
        /// </summary>
        /// <value>The alignment.</value>
		ControlAlignment ControlAlignment { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether to [show title].
		/// </summary>
		/// <value><c>true</c> to [show title]; otherwise, <c>false</c>.</value>
		bool ShowTitle { get; set; }
	}

	/// <summary>
	/// Provides members for a owner class, who wants to control the MarqueeProgressBarItemPresenter presenter
	/// </summary>
	public interface IMarqueeProgressBarItemPresenter
	{
		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>The value.</value>
		int Value { get; set; }
		/// <summary>
		/// Gets or sets the width.
		/// </summary>
		/// <value>The width.</value>
		int Width { get; set; }
        /// <summary>
        /// Gets or sets the alignment.
        /// </summary>
        /// <value>The alignment.</value>
		ControlAlignment ControlAlignment { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether this presenter is stopped.
		/// </summary>
		/// <value><c>true</c> if stop; otherwise, <c>false</c>.</value>
		bool Stopped { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether to [show title].
		/// </summary>
		/// <value><c>true</c> to [show title]; otherwise, <c>false</c>.</value>
		bool ShowTitle { get; set; }
		/// <summary>
		/// Gets or sets the format string.
		/// </summary>
		/// <value>The format string.</value>
		string FormatString { get; set; }
	}
}
