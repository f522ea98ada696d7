/*
 * Plays a .wmv video in a Windows Media Player ActiveX control that fills the form. Before the
 * form loads, the caller passes a video name through SetVideo. The Load handler builds the URL
 * from a fixed prefix, that name and ".wmv", so SetVideo called "intro" yields a URL ending in
 * "intro.wmv". Errors from setting the URL go to a MessageDialog, or to a standard MessageBox if
 * that fails. Closing the form closes the player.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Summary description for Video.
	/// </summary>
	public class Video : System.Windows.Forms.Form
	{
        private AxWMPLib.AxWindowsMediaPlayer Player;
        /// <summary>
        /// Holds the video name inserted into the URL. It starts empty, so without SetVideo the URL
        /// ends in just ".wmv".
        /// </summary>
        private string vid = "";
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Video()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Video));
			this.Player = new AxWMPLib.AxWindowsMediaPlayer();
			((System.ComponentModel.ISupportInitialize)(this.Player)).BeginInit();
			this.SuspendLayout();
			// 
			// Player
			// 
			this.Player.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Player.Enabled = true;
			this.Player.Location = new System.Drawing.Point(0, 0);
			this.Player.Name = "Player";
			this.Player.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("Player.OcxState")));
			this.Player.Size = new System.Drawing.Size(1048, 658);
			this.Player.TabIndex = 0;
			// 
			// Video
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(1048, 658);
			this.Controls.Add(this.Player);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Video";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Video Player";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Video_Closing);
			this.Load += new System.EventHandler(this.Video_Load);
			((System.ComponentModel.ISupportInitialize)(this.Player)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

        private void Video_Load(object sender, EventArgs e)
        {
            try
            {
                // Assigning URL hands the address to the player control, so the vid value must
                // already be set when Load runs.
                Player.URL = "https://www.zalbero.example/" + vid + ".wmv";
            }
            catch (Exception ex)
            {
                // This is a fallback: if building or showing the MessageDialog throws, the same
                // message is shown in a standard MessageBox.
                try
                {
                    MessageDialog Show_Error = new MessageDialog();
                    Show_Error.ERROR();
                    Show_Error.OK();
                    Show_Error.MSG = ex.Message;
                    Show_Error.ShowDialog();
                    Show_Error.Dispose();
                }
                catch
                {
                    MessageBox.Show(ex.Message,
                             "Error!",
                              MessageBoxButtons.YesNo,
                                MessageBoxIcon.Error);
                }
            }
        }

        private void Video_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                // Closes the player so playback ends with the form. Any exception here is
                // swallowed so that closing the form is never blocked.
                Player.close();
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// This is write-only and only stores the name. It takes effect when the form's Load
        /// handler next builds the URL.
        /// </summary>
        public string SetVideo
        { set { vid = value; } }
	}
}
