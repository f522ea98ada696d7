/*
 * A fixed-size 80x44 picture button that swaps images from an image list by mouse and focus state:
 * index 0 at rest, 1 on hover, focus or release, and 2 while pressed. Clicks on the picture are
 * passed on as this control's own Click event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace YES
{
	/// <summary>
	/// Summary description for UserControl1.
	/// </summary>
	public class UserControl1 : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.PictureBox YESPic;
		/// <summary>
		/// Indexes 0 to 2 are used; if one is absent, the handlers' catch leaves the previous image
		/// showing.
		/// </summary>
		private System.Windows.Forms.ImageList YESList;
		private System.ComponentModel.IContainer components;

		public UserControl1()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container owns YESList, so it is released only on explicit disposal.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControl1));
			this.YESPic = new System.Windows.Forms.PictureBox();
			this.YESList = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// YESPic
			// 
			this.YESPic.BackColor = System.Drawing.Color.White;
			this.YESPic.Dock = System.Windows.Forms.DockStyle.Fill;
			this.YESPic.Image = ((System.Drawing.Image)(resources.GetObject("YESPic.Image")));
			this.YESPic.Location = new System.Drawing.Point(0, 0);
			this.YESPic.Name = "YESPic";
			this.YESPic.Size = new System.Drawing.Size(80, 44);
			this.YESPic.TabIndex = 0;
			this.YESPic.TabStop = false;
			this.YESPic.Click += new System.EventHandler(this.YESPic_Click);
			this.YESPic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.YESPic_MouseUp);
			this.YESPic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.YESPic_MouseMove);
			this.YESPic.MouseLeave += new System.EventHandler(this.YESPic_MouseLeave);
			this.YESPic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.YESPic_MouseDown);
			// 
			// YESList
			// 
			this.YESList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.YESList.ImageSize = new System.Drawing.Size(80, 44);
			this.YESList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("YESList.ImageStream")));
			this.YESList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// UserControl1
			// 
			this.Controls.Add(this.YESPic);
			this.Name = "UserControl1";
			this.Size = new System.Drawing.Size(80, 44);
			this.Load += new System.EventHandler(this.UserControl1_Load);
			this.Enter += new System.EventHandler(this.UserControl1_Enter);
			this.Leave += new System.EventHandler(this.UserControl1_Leave);
			this.ResumeLayout(false);

		}
		#endregion

		private void YESPic_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				YESPic.Image = YESList.Images[2];
			}
			catch (Exception ex){
			}		
		}

		private void YESPic_MouseLeave(object sender, System.EventArgs e)
		{
			try
			{
				YESPic.Image = YESList.Images[0];
			}
			catch (Exception ex){
			}		
		}

		/// <summary>
		/// Reassigned on every move, so the hover image returns while the pointer stays over the
		/// picture.
		/// </summary>
		private void YESPic_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				YESPic.Image = YESList.Images[1];
			}
			catch (Exception ex){
			}		
		}

		private void YESPic_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				YESPic.Image = YESList.Images[1];
			}
			catch (Exception ex){
			}		
		}

		/// <summary>
		/// The picture fills the control and receives the clicks, so without this the control's
		/// Click subscribers would see none.
		/// </summary>
		private void YESPic_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.OnClick(e);
			}
			catch (Exception ex){
				throw;
			}		
		}

		private void UserControl1_Enter(object sender, System.EventArgs e)
		{
			try
			{
				YESPic.Image = YESList.Images[1];
			}
			catch (Exception ex){
			}		
		}

		private void UserControl1_Leave(object sender, System.EventArgs e)
		{
			try
			{
				YESPic.Image = YESList.Images[0];
			}
			catch (Exception ex){
			}		
		}

		/// <summary>
		/// Starts in the rest image rather than the designer's resource image.
		/// </summary>
		private void UserControl1_Load(object sender, System.EventArgs e)
		{
			try
			{
				YESPic.Image = YESList.Images[0];
			}
			catch (Exception ex){
			}		

		}
	}
}
