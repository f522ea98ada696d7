/*
 * Shows a fixed message and a link to the order page. Clicking the link asks the shell to open the
 * address; if that throws, a dialog shows the address for the user to type in. The button only
 * sets DialogResult to OK, which closes the form when it is shown modally.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Tells the user that a subscription key is needed and links to the order page. It unlocks
	/// nothing: a key is entered through the registration form.
	/// </summary>
	public class BuyForm : System.Windows.Forms.Form
	{
		private const string OrderPage = "https://www.keyvendor.example/orderform.aspx";
		private System.Windows.Forms.Label InfoLabel;
		private System.Windows.Forms.LinkLabel OrderLink;
		private EZ_BUTTON.EZBUTTON OK_;

		public BuyForm()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.InfoLabel = new System.Windows.Forms.Label();
			this.OrderLink = new System.Windows.Forms.LinkLabel();
			this.OK_ = new EZ_BUTTON.EZBUTTON();
			this.SuspendLayout();
			// 
			// InfoLabel
			// 
			this.InfoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.InfoLabel.Location = new System.Drawing.Point(16, 16);
			this.InfoLabel.Name = "InfoLabel";
			this.InfoLabel.Size = new System.Drawing.Size(440, 80);
			this.InfoLabel.TabIndex = 0;
			this.InfoLabel.Text = "This copy of ZalbeRo is a trial. A subscription key unlocks the full identification number list and the hazardous materials table. Buy a key on the order page, then enter it through the registration form.";
			// 
			// OrderLink
			// 
			this.OrderLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.OrderLink.Location = new System.Drawing.Point(16, 100);
			this.OrderLink.Name = "OrderLink";
			this.OrderLink.Size = new System.Drawing.Size(440, 24);
			this.OrderLink.TabIndex = 1;
			this.OrderLink.TabStop = true;
			this.OrderLink.Text = OrderPage;
			this.OrderLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OrderLink_LinkClicked);
			// 
			// OK_
			// 
			this.OK_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.OK_.Location = new System.Drawing.Point(184, 136);
			this.OK_.Name = "OK_";
			this.OK_.Size = new System.Drawing.Size(88, 48);
			this.OK_.TabIndex = 2;
			this.OK_.Click += new System.EventHandler(this.OK__Click);
			this.OK_.Load += new System.EventHandler(this.OK__Load);
			// 
			// BuyForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(472, 200);
			this.Controls.Add(this.InfoLabel);
			this.Controls.Add(this.OrderLink);
			this.Controls.Add(this.OK_);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BuyForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Subscription";
			this.ResumeLayout(false);
		}
		#endregion

		private void OrderLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start(OrderPage);
			}
			catch
			{
				// The bare catch takes any failure of Process.Start, such as no program registered
				// for the address, and falls back to this message.
				MessageDialog mess = new MessageDialog();
				mess.EXCLAMATION();
				mess.OK();
				mess.MSG = "Cannot open a browser. Type " + OrderPage + " into your browser to buy a key.";
				mess.ShowDialog();
				mess.Dispose();
			}
		}

		private void OK__Load(object sender, System.EventArgs e)
		{
			OK_.setTipTxt = "OK";
			OK_.OK();
			OK_.SetBackColor(this.BackColor);
		}

		private void OK__Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}
	}
}
