/*
 * Picture button that swaps its image among three frames of an image list as the mouse and focus
 * change, and passes picture clicks on as the control's own Click. Frame 0 shows on leave, 1 on
 * move, release or focus, 2 on press.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SEARCH
{
	public class SEARCH : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.PictureBox searchPic;
		private System.Windows.Forms.ImageList searchList;
		private System.ComponentModel.IContainer components;

		public SEARCH()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components!=null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 代码段：控件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SEARCH));
			this.searchPic = new System.Windows.Forms.PictureBox();
			this.searchList = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// searchPic
			// 
			this.searchPic.BackColor = System.Drawing.Color.White;
			this.searchPic.Dock = System.Windows.Forms.DockStyle.Fill;
			this.searchPic.Image = ((System.Drawing.Image)(resources.GetObject("searchPic.Image")));
			this.searchPic.Location = new System.Drawing.Point(0, 0);
			this.searchPic.Name = "searchPic";
			this.searchPic.Size = new System.Drawing.Size(155, 44);
			this.searchPic.TabIndex = 0;
			this.searchPic.TabStop = false;
			this.searchPic.Click += new System.EventHandler(this.searchPic_Click);
			this.searchPic.MouseHover += new EventHandler(searchPic_MouseHover);
			this.searchPic.MouseUp += new MouseEventHandler(searchPic_MouseUp);
			this.searchPic.MouseMove += new MouseEventHandler(searchPic_MouseMove);
			this.searchPic.MouseLeave += new EventHandler(searchPic_MouseLeave);
			this.searchPic.MouseDown += new MouseEventHandler(searchPic_MouseDown);
			// 
			// searchList
			// 
			this.searchList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.searchList.ImageSize = new System.Drawing.Size(155, 44);
			this.searchList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("searchList.ImageStream")));
			this.searchList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// SEARCH
			// 
			this.Controls.Add(this.searchPic);
			this.Name = "SEARCH";
			this.Size = new System.Drawing.Size(155, 44);
			this.Enter += new System.EventHandler(this.SEARCH_Enter);
			this.Leave += new System.EventHandler(this.SEARCH_Leave);
			this.ResumeLayout(false);
		}
		#endregion

		private void searchPic_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				// The empty catch leaves the current image unchanged if the list holds fewer than
				// three frames.
				this.searchPic.Image = this.searchList.Images[2];
			}
			catch
			{}
		}

		private void searchPic_MouseLeave(object sender, EventArgs e)
		{
			try
			{
				this.searchPic.Image = this.searchList.Images[0];
			}
			catch
			{}
		}

		private void searchPic_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				this.searchPic.Image = this.searchList.Images[1];
			}
			catch
			{}
		}

		private void searchPic_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				// Release shows frame 1, not 0, since the pointer is still over the picture.
				this.searchPic.Image = this.searchList.Images[1];
			}
			catch
			{}
		}

		private void searchPic_Click(object sender, EventArgs e)
		{
			// Hosts subscribe to this control's Click, not the inner picture box.
			this.OnClick(e);
		}

		private void SEARCH_Enter(object sender, System.EventArgs e)
		{
			try
			{
				this.searchPic.Image = this.searchList.Images[1];
			}
			catch
			{}
		}

		private void SEARCH_Leave(object sender, System.EventArgs e)
		{
			try
			{
				this.searchPic.Image = this.searchList.Images[0];
			}
			catch
			{}
		}

		private void searchPic_MouseHover(object sender, EventArgs e)
		{
		}
	}
}
