/*
 * Shows four image controls from separate control libraries on one window, placed at fixed points,
 * with the menu icon given tip text and its "open" picture. All four share one Click handler,
 * which writes the clicked control's full type name into the label underneath, so each click shows
 * which library the control came from.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControlsExample
{
	/// <summary>
	/// Shows the four image buttons of the control libraries; a click on one names it below.
	/// </summary>
	public class ExampleForm : System.Windows.Forms.Form
	{
		public keyBoardButton.KeyboardButton keyboardButton = new keyBoardButton.KeyboardButton();
		public MenuIcon.menu menuIcon = new MenuIcon.menu();
		public SEARCH.SEARCH search = new SEARCH.SEARCH();
		public YES.UserControl1 yes = new YES.UserControl1();
		public Label clicked = new Label();

		public ExampleForm()
		{
			this.Text = "Control libraries";
			this.ClientSize = new Size(480, 150);
			keyboardButton.Location = new Point(10, 10);
			menuIcon.Location = new Point(100, 10);
			menuIcon.setTiptxt = "open";
			menuIcon.LoadImage("open");
			search.Location = new Point(165, 10);
			yes.Location = new Point(330, 10);
			clicked.Location = new Point(10, 100);
			clicked.Size = new Size(460, 20);
			clicked.Text = "Click a control";
			foreach (Control c in new Control[] { keyboardButton, menuIcon, search, yes })
			{
				c.Click += new EventHandler(Control_Click);
				this.Controls.Add(c);
			}
			this.Controls.Add(clicked);
		}

		private void Control_Click(object sender, EventArgs e)
		{
			// sender is the clicked control itself, so FullName includes its namespace, for
			// example SEARCH.SEARCH.
			clicked.Text = "Clicked: " + sender.GetType().FullName;
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new ExampleForm());
		}
	}
}
