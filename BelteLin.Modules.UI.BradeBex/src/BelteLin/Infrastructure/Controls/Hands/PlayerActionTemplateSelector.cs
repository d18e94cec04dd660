/*
 * Builds a display template for each item at runtime: a horizontal StackPanel 20 units high
 * holding a TextBlock with the item's ToString() text. Items that are null or have empty text get
 * no template. If a handler was given to the constructor, each panel gets that handler for
 * left-button release. Each panel also shows a hand cursor while the pointer is over it and
 * restores the earlier cursor when the pointer leaves.
 */
using System;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows;

namespace BelteLin.Infrastructure.Controls.Hands
{
	public class PlayerActionTemplateSelector : DataTemplateSelector
	{
		/// <summary>
		/// Handler attached to MouseLeftButtonUp on every generated panel; while null, panels get
		/// no mouse handlers at all.
		/// </summary>
		Delegate mouseButtonEventHandler;
		/// <summary>
		/// One cursor slot shared by every panel this selector builds, written on enter and read
		/// back on leave.
		/// </summary>
		Cursor saveCursor;

		public PlayerActionTemplateSelector()
		{
			this.mouseButtonEventHandler = null;
		}

		public PlayerActionTemplateSelector(Delegate mouseButtonEventHandler)
			: this()
		{
			this.mouseButtonEventHandler = mouseButtonEventHandler;
		}

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			// No template is returned for a null item or one whose text is empty, so nothing is
			// drawn for it.
			if (null == item || string.IsNullOrEmpty(item.ToString()))
			{
				return null;
			}

			var factory = new FrameworkElementFactory(typeof(StackPanel));
			factory.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
			factory.SetValue(StackPanel.HeightProperty, 20.0);

			if (null != this.mouseButtonEventHandler)
			{
				factory.AddHandler(UIElement.MouseLeftButtonUpEvent, this.mouseButtonEventHandler);
				factory.AddHandler(UIElement.MouseEnterEvent, new MouseEventHandler(this.OnMouseEnter));
				factory.AddHandler(UIElement.MouseLeaveEvent, new MouseEventHandler(this.OnMouseLeave));
			}

			var text = new FrameworkElementFactory(typeof(TextBlock));
			text.SetValue(TextBlock.TextProperty, item.ToString());
			factory.AppendChild(text);

			DataTemplate template = new DataTemplate();
			template.VisualTree = factory;
			// Sealing fixes the template so it cannot be changed after it is handed out.
			template.Seal();

			return template;
		}

		private void OnMouseEnter(object sender, MouseEventArgs e)
		{
			// The current override is saved first so that OnMouseLeave can put it back rather than
			// clearing it.
			this.saveCursor = Mouse.OverrideCursor;
			Mouse.OverrideCursor = Cursors.Hand;
		}

		private void OnMouseLeave(object sender, MouseEventArgs e)
		{
			Mouse.OverrideCursor = this.saveCursor;
		}
	}
}
