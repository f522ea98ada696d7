// Stand-in for the Windows Media Player ActiveX control, which can't run here: a plain control
// that shows the address it was given to play.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxWMPLib
{
	public class AxWindowsMediaPlayer : System.Windows.Forms.Label, ISupportInitialize
	{
		private AxHost.State ocxState;

		public AxWindowsMediaPlayer()
		{
			BackColor = Color.Black;
			ForeColor = Color.White;
			TextAlign = ContentAlignment.MiddleCenter;
		}

		/// <summary>
		/// The player's saved settings from the form's resources; kept only.
		/// </summary>
		public AxHost.State OcxState
		{
			get { return ocxState; }
			set { ocxState = value; }
		}

		/// <summary>
		/// The address to play, shown as the control's text.
		/// </summary>
		public string URL
		{
			get { return Text; }
			set { Text = value; }
		}

		/// <summary>
		/// Ends playing: the address is cleared.
		/// </summary>
		public void close()
		{
			Text = "";
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
