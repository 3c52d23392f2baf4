/*
 * Opens a window with one button: entering the button shows a HoverTip 16 pixels right of and
 * below the cursor, and leaving it hides the tip.
 */
using System;
using System.Windows.Forms;
using Solvinor.Presentation;

namespace Solvinor.Presentation.Example
{
	public class Program
	{
		[STAThread]
		public static void Main()
		{
			HoverTip tip = new HoverTip();
			Button button = new Button();
			button.Text = "Hover here";
			button.SetBounds(40, 40, 120, 40);
			button.MouseEnter += delegate
			{
				tip.Text = "A HoverTip shown near the mouse.";
				tip.ShowTip(Cursor.Position.X + 16, Cursor.Position.Y + 16);
			};
			button.MouseLeave += delegate { tip.HideTip(); };
			Form main = new Form();
			main.Text = "HoverTip example";
			main.Controls.Add(button);
			Application.Run(main);
			// Runs only after the main window closes, because Application.Run blocks until then.
			tip.Dispose();
		}
	}
}
