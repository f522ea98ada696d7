/*
 * Drives the custom button and on-screen keyboard controls by invoking their protected Control
 * event methods through reflection, then checks which picture each one shows. A single pixel read
 * from the control's image tells the normal, hover and pressed pictures apart. The keyboard test
 * hosts the keyboard on a real form beside a focused text box so that typed keys land in that box.
 * The last test presses every sample control on the example form and checks the label it updates.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PritaVia.Tests
{
	public class ControlTests
	{
		/// <summary>
		/// Reads an instance field of any visibility through reflection, so the tests can reach
		/// controls the types keep private.
		/// </summary>
		static object Field(object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
		}

		/// <summary>
		/// Calls a protected On* method declared on Control, such as OnMouseDown, as if Windows had
		/// sent that event.
		/// </summary>
		static void Raise(Control c, string method, EventArgs e)
		{
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
		}

		static Color Shown(PictureBox pic)
		{
			// Samples one pixel at the top centre of the current image, enough to tell one button
			// picture from another.
			return ((Bitmap)pic.Image).GetPixel(pic.Image.Width / 2, 6);
		}

		[Fact]
		public void EzButtonSwapsImagesAndRaisesClick()
		{
			EZ_BUTTON.EZBUTTON ok = new EZ_BUTTON.EZBUTTON();
			ok.OK();
			PictureBox pic = (PictureBox)Field(ok, "EZ_IMAGE");
			Color normal = Shown(pic);
			Raise(pic, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
			Color over = Shown(pic);
			Raise(pic, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
			Color down = Shown(pic);
			Assert.NotEqual(normal, over);
			Assert.NotEqual(over, down);
			// Disabled, the button no longer changes to the hover picture, but Click below still
			// fires.
			ok.disable();
			Assert.False(ok.isEnabled);
			Raise(pic, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
			Assert.NotEqual(over, Shown(pic));
			bool clicked = false;
			ok.Click += delegate { clicked = true; };
			Raise(pic, "OnClick", EventArgs.Empty);
			Assert.True(clicked);

			EZButton.button add = new EZButton.button();
			add.ADD_HM();
			PictureBox addPic = (PictureBox)Field(add, "buttonPic");
			Color addNormal = Shown(addPic);
			Raise(addPic, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
			Assert.NotEqual(addNormal, Shown(addPic));
		}

		[Fact]
		public void KeyboardTypesAndHighlightsKeyUnderPointer()
		{
			KeyB.KeyB keys = new KeyB.KeyB();
			PictureBox pic = (PictureBox)Field(keys, "pictureBox1");
			Form form = new Form();
			TextBox box = new TextBox();
			form.Controls.Add(box);
			keys.Top = 30;
			form.Controls.Add(keys);
			form.Show();
			UI.WaitActive(form);
			box.Focus();
			// The press at (30,35) falls inside the Q key and the press at (600,40) on another
			// key, so the focused box receives "q7" in that order.
			Raise(pic, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 30, 35, 0));
			Raise(pic, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 600, 40, 0));
			// Lets pending window messages run before the box's text is read.
			Application.DoEvents();
			Assert.Equal("q7", box.Text);
			// Inside Q (7,10,49,51) the over picture fills the key; outside it stays the outline
			Raise(pic, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 30, 35, 0));
			Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), ((Bitmap)pic.Image).GetPixel(30, 35).ToArgb());
			// Moving to (880,250), outside Q, puts the outline picture back where Q was filled.
			Raise(pic, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 880, 250, 0));
			Assert.Equal(Color.White.ToArgb(), ((Bitmap)pic.Image).GetPixel(30, 35).ToArgb());
			form.Close();
		}

		[Fact]
		public void ExampleShowsEachControlAndItsClick()
		{
			ControlsExample.ExampleForm form = new ControlsExample.ExampleForm();
			foreach (Control c in new Control[] { form.keyboardButton, form.menuIcon, form.search, form.yes })
			{
				PictureBox pic = null;
				// The loop keeps only the last child, cast to PictureBox, as the picture that
				// receives the click.
				foreach (Control inner in c.Controls)
					pic = inner as PictureBox;
				Assert.NotNull(pic.Image);
				Raise(pic, "OnClick", EventArgs.Empty);
				// Each click writes "Clicked: " followed by the full type name of the control that
				// was pressed.
				Assert.Equal("Clicked: " + c.GetType().FullName, form.clicked.Text);
			}
		}
	}
}
