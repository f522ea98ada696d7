/*
 * Shows a borderless, topmost window with the program title, a description and the assembly's
 * product version, and closes it on a click unless DisableClose is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Start-up and about window: the program name and version. A click closes it unless
	/// DisableClose is set; the main window closes it through KillSplash.
	/// </summary>
	public class Splash : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label TitleLabel;
		private System.Windows.Forms.Label InfoLabel;
		private System.Windows.Forms.Label VersionLabel;
		private bool disableClose = false;

		public Splash()
		{
			InitializeComponent();
			this.VersionLabel.Text = "Version " + Application.ProductVersion;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.TitleLabel = new System.Windows.Forms.Label();
			this.InfoLabel = new System.Windows.Forms.Label();
			this.VersionLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// TitleLabel
			// 
			this.TitleLabel.Font = new System.Drawing.Font("Arial", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TitleLabel.ForeColor = System.Drawing.Color.DarkOrange;
			this.TitleLabel.Location = new System.Drawing.Point(16, 24);
			this.TitleLabel.Name = "TitleLabel";
			this.TitleLabel.Size = new System.Drawing.Size(448, 64);
			this.TitleLabel.TabIndex = 0;
			this.TitleLabel.Text = "ZalbeRo";
			this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.TitleLabel.Click += new System.EventHandler(this.Splash_Click);
			// 
			// InfoLabel
			// 
			this.InfoLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.InfoLabel.ForeColor = System.Drawing.Color.White;
			this.InfoLabel.Location = new System.Drawing.Point(16, 96);
			this.InfoLabel.Name = "InfoLabel";
			this.InfoLabel.Size = new System.Drawing.Size(448, 48);
			this.InfoLabel.TabIndex = 1;
			this.InfoLabel.Text = "Hazardous materials placarding, segregation and shipping papers";
			this.InfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.InfoLabel.Click += new System.EventHandler(this.Splash_Click);
			// 
			// VersionLabel
			// 
			this.VersionLabel.ForeColor = System.Drawing.Color.White;
			this.VersionLabel.Location = new System.Drawing.Point(16, 160);
			this.VersionLabel.Name = "VersionLabel";
			this.VersionLabel.Size = new System.Drawing.Size(448, 24);
			this.VersionLabel.TabIndex = 2;
			this.VersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.VersionLabel.Click += new System.EventHandler(this.Splash_Click);
			// 
			// Splash
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(480, 200);
			this.Controls.Add(this.TitleLabel);
			this.Controls.Add(this.InfoLabel);
			this.Controls.Add(this.VersionLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Splash";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.Click += new System.EventHandler(this.Splash_Click);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// While true, a click leaves the window open.
		/// </summary>
		public bool DisableClose
		{
			get
			{
				return disableClose;
			}
			set
			{
				disableClose = value;
			}
		}

		/// <summary>
		/// The form and all three labels share this handler, because a click on a label does not
		/// raise the form's own Click event.
		/// </summary>
		private void Splash_Click(object sender, System.EventArgs e)
		{
			if(!disableClose)
			{
				this.Close();
			}
		}
	}
}
