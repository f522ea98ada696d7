using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic.Compatibility.VB6;
using VB = Microsoft.VisualBasic;

namespace PritaVia 
{
	public partial class CFRInfoForm : System.Windows.Forms.Form
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CFRInfoForm));
			this.xOfyLabel = new System.Windows.Forms.Label();
			this.CFRTextBox = new System.Windows.Forms.TextBox();
			this.ShippingPaperRadioButton = new System.Windows.Forms.RadioButton();
			this.MarkingRadioButton = new System.Windows.Forms.RadioButton();
			this.LabelingRadioButton = new System.Windows.Forms.RadioButton();
			this.LabelingvScrollBar = new System.Windows.Forms.VScrollBar();
			this.placard_1 = new System.Windows.Forms.PictureBox();
			this.placard_2 = new System.Windows.Forms.PictureBox();
			this.placard_3 = new System.Windows.Forms.PictureBox();
			this.placard_4 = new System.Windows.Forms.PictureBox();
			this.placard_5 = new System.Windows.Forms.PictureBox();
			this.PlacardImageList_1 = new System.Windows.Forms.ImageList(this.components);
			this.PlacardImageList_2 = new System.Windows.Forms.ImageList(this.components);
			this.PlacardImageList_3 = new System.Windows.Forms.ImageList(this.components);
			this.PlacardImageList_4 = new System.Windows.Forms.ImageList(this.components);
			this.PlacardImageList_5 = new System.Windows.Forms.ImageList(this.components);
			this.placard_6 = new System.Windows.Forms.PictureBox();
			this.placard_7 = new System.Windows.Forms.PictureBox();
			this.placard_8 = new System.Windows.Forms.PictureBox();
			this.PlacardImageList_6 = new System.Windows.Forms.ImageList(this.components);
			this.PlacardImageList_7 = new System.Windows.Forms.ImageList(this.components);
			this.PlacardImageList_8 = new System.Windows.Forms.ImageList(this.components);
			this.labelMsgTextBox = new System.Windows.Forms.TextBox();
			this.NextButton = new EZ_BUTTON.EZBUTTON();
			this.PreviousButton = new EZ_BUTTON.EZBUTTON();
			this.NextHighlightButton = new EZ_BUTTON.EZBUTTON();
			this.ResetButton = new EZ_BUTTON.EZBUTTON();
			this.ShowButton = new EZ_BUTTON.EZBUTTON();
			this.panel1 = new System.Windows.Forms.Panel();
			this.GLOSSARY_ = new EZButton.button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();

			this.xOfyLabel.Anchor = AnchorStyles.Bottom;
			this.xOfyLabel.BackColor = System.Drawing.Color.Gainsboro;
			this.xOfyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.xOfyLabel.ForeColor = System.Drawing.Color.Black;
			this.xOfyLabel.Location = new System.Drawing.Point(168, 392);
			this.xOfyLabel.Name = "xOfyLabel";
			this.xOfyLabel.Size = new System.Drawing.Size(80, 16);
			this.xOfyLabel.TabIndex = 12;
			// 
			// CFRTextBox
			// 
			this.CFRTextBox.Anchor = (AnchorStyles.Left 
				| AnchorStyles.Right);
			this.CFRTextBox.BackColor = System.Drawing.Color.Gainsboro;
			this.CFRTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.CFRTextBox.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.CFRTextBox.ForeColor = System.Drawing.Color.Gray;
			this.CFRTextBox.Location = new System.Drawing.Point(16, 240);
			this.CFRTextBox.Multiline = true;
			this.CFRTextBox.Name = "CFRTextBox";
			this.CFRTextBox.ReadOnly = true;
			this.CFRTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.CFRTextBox.Size = new System.Drawing.Size(736, 128);
			this.CFRTextBox.TabIndex = 19;
			this.CFRTextBox.Text = "";
			this.CFRTextBox.TextChanged += new System.EventHandler(this.CFRTextBox_TextChanged);



			this.ShippingPaperRadioButton.Anchor = AnchorStyles.Top;			
			this.ShippingPaperRadioButton.BackColor = System.Drawing.Color.Gainsboro;
			this.ShippingPaperRadioButton.Checked = true;
			this.ShippingPaperRadioButton.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.ShippingPaperRadioButton.ForeColor = System.Drawing.Color.Black;
			this.ShippingPaperRadioButton.Location = new System.Drawing.Point(296, 496);
			this.ShippingPaperRadioButton.Name = "ShippingPaperRadioButton";
			this.ShippingPaperRadioButton.Size = new System.Drawing.Size(160, 24);
			this.ShippingPaperRadioButton.TabIndex = 5;
			this.ShippingPaperRadioButton.TabStop = true;
			this.ShippingPaperRadioButton.Text = "Shipping Papers";
			this.ShippingPaperRadioButton.CheckedChanged += new System.EventHandler(this.ShippingPaperRadioButton_CheckedChanged);
			// 
			// MarkingRadioButton
			// 
			this.MarkingRadioButton.Anchor = AnchorStyles.Top;			
			this.MarkingRadioButton.BackColor = System.Drawing.Color.Gainsboro;
			this.MarkingRadioButton.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.MarkingRadioButton.ForeColor = System.Drawing.Color.Black;
			this.MarkingRadioButton.Location = new System.Drawing.Point(472, 496);
			this.MarkingRadioButton.Name = "MarkingRadioButton";
			this.MarkingRadioButton.TabIndex = 6;
			this.MarkingRadioButton.Text = "Markings";
			this.MarkingRadioButton.CheckedChanged += new System.EventHandler(this.MarkingRadioButton_CheckedChanged);
			// 
			// LabelingRadioButton
			// 
			this.LabelingRadioButton.Anchor = AnchorStyles.Top;			
			this.LabelingRadioButton.BackColor = System.Drawing.Color.Gainsboro;
			this.LabelingRadioButton.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelingRadioButton.ForeColor = System.Drawing.Color.Black;
			this.LabelingRadioButton.Location = new System.Drawing.Point(584, 496);
			this.LabelingRadioButton.Name = "LabelingRadioButton";
			this.LabelingRadioButton.Size = new System.Drawing.Size(96, 24);
			this.LabelingRadioButton.TabIndex = 7;
			this.LabelingRadioButton.Text = "Labeling";
			this.LabelingRadioButton.CheckedChanged += new System.EventHandler(this.LabelingRadioButton_CheckedChanged);
			// 
			// LabelingvScrollBar
			// 
			this.LabelingvScrollBar.BackColor = System.Drawing.Color.White;
			this.LabelingvScrollBar.LargeChange = 1;
			this.LabelingvScrollBar.Location = new System.Drawing.Point(752, 0);
			this.LabelingvScrollBar.Maximum = 1;
			this.LabelingvScrollBar.Name = "LabelingvScrollBar";
			this.LabelingvScrollBar.Size = new System.Drawing.Size(16, 120);
			this.LabelingvScrollBar.TabIndex = 23;
			this.LabelingvScrollBar.Visible = false;
			this.LabelingvScrollBar.ValueChanged += new System.EventHandler(this.LabelingvScrollBar_ValueChanged);

			this.LabelingvScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.LabelingvScrollBar_Scroll);
			// 
			// placard_1
			// 
			this.placard_1.BackColor = System.Drawing.Color.Gainsboro;
			this.placard_1.Location = new System.Drawing.Point(0, 0);
			this.placard_1.Name = "placard_1";
			this.placard_1.Size = new System.Drawing.Size(120, 120);
			this.placard_1.TabIndex = 24;
			this.placard_1.TabStop = false;
			this.placard_1.Visible = false;
			this.placard_1.Click += new System.EventHandler(this.placard_1_Click);
			this.placard_1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.placard_1_MouseUp);
			this.placard_1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.placard_1_MouseDown);
			// 
			// placard_2
			// 
			this.placard_2.BackColor = System.Drawing.Color.Gainsboro;
			this.placard_2.Location = new System.Drawing.Point(152, 0);
			this.placard_2.Name = "placard_2";
			this.placard_2.Size = new System.Drawing.Size(120, 120);
			this.placard_2.TabIndex = 25;
			this.placard_2.TabStop = false;
			this.placard_2.Visible = false;
			this.placard_2.Click += new System.EventHandler(this.placard_2_Click);
			this.placard_2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.placard_2_MouseUp);
			this.placard_2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.placard_2_MouseDown);
			// 
			// placard_3
			// 
			this.placard_3.BackColor = System.Drawing.Color.Gainsboro;
			this.placard_3.Location = new System.Drawing.Point(296, 0);
			this.placard_3.Name = "placard_3";
			this.placard_3.Size = new System.Drawing.Size(120, 120);
			this.placard_3.TabIndex = 26;
			this.placard_3.TabStop = false;
			this.placard_3.Visible = false;
			this.placard_3.Click += new System.EventHandler(this.placard_3_Click);
			this.placard_3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.placard_3_MouseUp);
			this.placard_3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.placard_3_MouseDown);
			// 
			// placard_4
			// 
			this.placard_4.BackColor = System.Drawing.Color.Gainsboro;
			this.placard_4.Location = new System.Drawing.Point(440, 0);
			this.placard_4.Name = "placard_4";
			this.placard_4.Size = new System.Drawing.Size(120, 120);
			this.placard_4.TabIndex = 27;
			this.placard_4.TabStop = false;
			this.placard_4.Visible = false;
			this.placard_4.Click += new System.EventHandler(this.placard_4_Click);
			this.placard_4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.placard_4_MouseUp);
			this.placard_4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.placard_4_MouseDown);
			// 
			// placard_5
			// 
			this.placard_5.BackColor = System.Drawing.Color.Gainsboro;
			this.placard_5.Location = new System.Drawing.Point(584, 0);
			this.placard_5.Name = "placard_5";
			this.placard_5.Size = new System.Drawing.Size(120, 120);
			this.placard_5.TabIndex = 28;
			this.placard_5.TabStop = false;
			this.placard_5.Visible = false;
			this.placard_5.Click += new System.EventHandler(this.placard_5_Click);
			this.placard_5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.placard_5_MouseUp);
			this.placard_5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.placard_5_MouseDown);
			// 
			// PlacardImageList_1
			// 
			this.PlacardImageList_1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.PlacardImageList_1.ImageSize = new System.Drawing.Size(100, 100);
			this.PlacardImageList_1.TransparentColor = System.Drawing.Color.Lime;
			// 
			// PlacardImageList_2
			// 
			this.PlacardImageList_2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.PlacardImageList_2.ImageSize = new System.Drawing.Size(100, 100);
			this.PlacardImageList_2.TransparentColor = System.Drawing.Color.Lime;
			// 
			// PlacardImageList_3
			// 
			this.PlacardImageList_3.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.PlacardImageList_3.ImageSize = new System.Drawing.Size(100, 100);
			this.PlacardImageList_3.TransparentColor = System.Drawing.Color.Lime;
			// 
			// PlacardImageList_4
			// 
			this.PlacardImageList_4.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.PlacardImageList_4.ImageSize = new System.Drawing.Size(100, 100);
			this.PlacardImageList_4.TransparentColor = System.Drawing.Color.Lime;
			// 
			// PlacardImageList_5
			// 
			this.PlacardImageList_5.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.PlacardImageList_5.ImageSize = new System.Drawing.Size(100, 100);
			this.PlacardImageList_5.TransparentColor = System.Drawing.Color.Lime;
			// 
			// placard_6
			// 
			this.placard_6.BackColor = System.Drawing.Color.Gainsboro;
			this.placard_6.Location = new System.Drawing.Point(8, 0);
			this.placard_6.Name = "placard_6";
			this.placard_6.Size = new System.Drawing.Size(120, 120);
			this.placard_6.TabIndex = 29;
			this.placard_6.TabStop = false;
			this.placard_6.Visible = false;
			this.placard_6.Click += new System.EventHandler(this.placard_6_Click);
			this.placard_6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.placard_6_MouseUp);
			this.placard_6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.placard_6_MouseDown);
			// 
			// placard_7
			// 
			this.placard_7.BackColor = System.Drawing.Color.Gainsboro;
			this.placard_7.Location = new System.Drawing.Point(152, 0);
			this.placard_7.Name = "placard_7";
			this.placard_7.Size = new System.Drawing.Size(120, 120);
			this.placard_7.TabIndex = 30;
			this.placard_7.TabStop = false;
			this.placard_7.Visible = false;
			this.placard_7.Click += new System.EventHandler(this.placard_7_Click);
			this.placard_7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.placard_7_MouseUp);
			this.placard_7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.placard_7_MouseDown);
			// 
			// placard_8
			// 
			this.placard_8.BackColor = System.Drawing.Color.Gainsboro;
			this.placard_8.Location = new System.Drawing.Point(296, 0);
			this.placard_8.Name = "placard_8";
			this.placard_8.Size = new System.Drawing.Size(120, 120);
			this.placard_8.TabIndex = 31;
			this.placard_8.TabStop = false;
			this.placard_8.Visible = false;
			this.placard_8.Click += new System.EventHandler(this.placard_8_Click);
			this.placard_8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.placard_8_MouseUp);
			this.placard_8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.placard_8_MouseDown);
			// 
			// PlacardImageList_6
			// 
			this.PlacardImageList_6.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.PlacardImageList_6.ImageSize = new System.Drawing.Size(100, 100);
			this.PlacardImageList_6.TransparentColor = System.Drawing.Color.Lime;
			// 
			// PlacardImageList_7
			// 
			this.PlacardImageList_7.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.PlacardImageList_7.ImageSize = new System.Drawing.Size(100, 100);
			this.PlacardImageList_7.TransparentColor = System.Drawing.Color.Lime;
			// 
			// PlacardImageList_8
			// 
			this.PlacardImageList_8.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.PlacardImageList_8.ImageSize = new System.Drawing.Size(100, 100);
			this.PlacardImageList_8.TransparentColor = System.Drawing.Color.Lime;
			// 
			// labelMsgTextBox
			// 
			this.labelMsgTextBox.BackColor = System.Drawing.Color.Gainsboro;
			this.labelMsgTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.labelMsgTextBox.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelMsgTextBox.ForeColor = System.Drawing.Color.Blue;
			this.labelMsgTextBox.Location = new System.Drawing.Point(8, 136);
			this.labelMsgTextBox.Name = "labelMsgTextBox";
			this.labelMsgTextBox.Size = new System.Drawing.Size(632, 19);
			this.labelMsgTextBox.TabIndex = 32;
			this.labelMsgTextBox.Text = "";
			this.labelMsgTextBox.Visible = false;









			this.NextButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.NextButton.Location = new System.Drawing.Point(80, 368);
			this.NextButton.Name = "NextButton";
			this.NextButton.Size = new System.Drawing.Size(55, 55);
			this.NextButton.TabIndex = 4;
			this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
			this.NextButton.Load += new System.EventHandler(this.NextButton_Load);
			this.NextButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NextButton_KeyDown);
			


			this.PreviousButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.PreviousButton.Location = new System.Drawing.Point(8, 368);
			this.PreviousButton.Name = "PreviousButton";
			this.PreviousButton.Size = new System.Drawing.Size(55, 55);
			this.PreviousButton.TabIndex = 3;
			this.PreviousButton.Click += new System.EventHandler(this.PreviousButton_Click);
			this.PreviousButton.Load += new System.EventHandler(this.PreviousButton_Load);
			this.PreviousButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreviousButton_KeyDown);
			// 
			// NextHighlightButton
			// 
			this.NextHighlightButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.NextHighlightButton.Location = new System.Drawing.Point(128, 144);
			this.NextHighlightButton.Name = "NextHighlightButton";
			this.NextHighlightButton.Size = new System.Drawing.Size(55, 55);
			this.NextHighlightButton.TabIndex = 2;
			this.NextHighlightButton.Click += new System.EventHandler(this.NextHighlightButton_Click);
			this.NextHighlightButton.Load += new System.EventHandler(this.NextHighlightButton_Load);
			this.NextHighlightButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NextHighlightButton_KeyDown);
			// 
			// ResetButton
			// 
			this.ResetButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.ResetButton.Location = new System.Drawing.Point(0, 144);
			this.ResetButton.Name = "ResetButton";
			this.ResetButton.Size = new System.Drawing.Size(55, 55);
			this.ResetButton.TabIndex = 0;
			this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
			this.ResetButton.Load += new System.EventHandler(this.ResetButton_Load);
			this.ResetButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ResetButton_KeyDown);
			// 
			// ShowButton
			// 
			this.ShowButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.ShowButton.Location = new System.Drawing.Point(64, 144);
			this.ShowButton.Name = "ShowButton";
			this.ShowButton.Size = new System.Drawing.Size(55, 55);
			this.ShowButton.TabIndex = 1;
			this.ShowButton.Click += new System.EventHandler(this.ShowButton_Click);
			this.ShowButton.Load += new System.EventHandler(this.ShowButton_Load);
			this.ShowButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShowButton_KeyDown);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.placard_4);
			this.panel1.Controls.Add(this.placard_5);
			this.panel1.Controls.Add(this.LabelingvScrollBar);
			this.panel1.Controls.Add(this.placard_1);
			this.panel1.Controls.Add(this.placard_2);
			this.panel1.Controls.Add(this.placard_3);
			this.panel1.Controls.Add(this.placard_6);
			this.panel1.Controls.Add(this.placard_7);
			this.panel1.Controls.Add(this.placard_8);
			this.panel1.Location = new System.Drawing.Point(0, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(776, 120);
			this.panel1.TabIndex = 33;
			this.panel1.Visible = false;
			// 
			// GLOSSARY_
			// 

			this.GLOSSARY_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.GLOSSARY_.GetColor = System.Drawing.Color.Empty;
			this.GLOSSARY_.Location = new System.Drawing.Point(696, 168);
			this.GLOSSARY_.Name = "GLOSSARY_";
			this.GLOSSARY_.Size = new System.Drawing.Size(55, 55);
			this.GLOSSARY_.TabIndex = 34;
			this.GLOSSARY_.Visible = false;
			this.GLOSSARY_.Click += new System.EventHandler(this.GLOSSARY__Click);
			this.GLOSSARY_.Load += new System.EventHandler(this.GLOSSARY__Load);
			// 
			// CFRInfoForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(776, 536);
			this.Controls.Add(this.GLOSSARY_);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.ShowButton);
			this.Controls.Add(this.ResetButton);
			this.Controls.Add(this.NextHighlightButton);
			this.Controls.Add(this.PreviousButton);
			this.Controls.Add(this.NextButton);
			this.Controls.Add(this.labelMsgTextBox);
			this.Controls.Add(this.CFRTextBox);
			this.Controls.Add(this.LabelingRadioButton);
			this.Controls.Add(this.MarkingRadioButton);
			this.Controls.Add(this.ShippingPaperRadioButton);
			this.Controls.Add(this.xOfyLabel);
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CFRInfoForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Shipping Description, Marking And Labeling Information";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFRInfoForm_KeyDown);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CFRInfoForm_MouseDown_1);
			this.Load += new System.EventHandler(this.CFRInfoForm_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.CFRInfoForm_Paint);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void CFRInfoForm_Load(object sender, System.EventArgs e) 
		{
			try 
			{
				// Any exception from DisplayLabel2 is swallowed, so the setup below still runs
				// even if the label display fails.
				DisplayLabel2();
			}
			catch 
			{
			}
			this.isIDFirstPos  = true;
			// Entries are appended with no clearing, so this list holds one copy only while Load
			// runs once per form instance.
			this.orderList.Add("#");
			this.orderList.Add("T");
			this.orderList.Add("L");
			this.orderList.Add("I");
			this.orderList.Add("S");
			this.orderList.Add("H");
			this.orderList.Add("K");
			this.orderList.Add("P");
			this.orderList.Add("C");
			this.orderList.Add("O");
			this.orderList.Add("Z");
			this.orderList.Add("R");
			this.orderList.Add("G");
			this.orderList.Add("M");
			this.orderList.Add("Q");
			this.orderList.Add("N");
			this.orderList.Add("X");
			this.orderList.Add("W");
			this.isIDFirstPos     = true;
			this.isTechNameLast   = true;
			this.isRQFirstPos     = false;
			this.isTypeFirstPos   = true;
			this.isNumberFirst    = true;
			this.PartOrder        = "LSHIPTOZGRMQX";
			this.ShowButton.Enabled = true;
			this.ShowButton.enable();
			this.ShipName = this.ProperName;
			// Already checked by the designer, so this normally raises no CheckedChanged event.
			this.ShippingPaperRadioButton.Checked = true;
			this.MarkingRadioButton.Checked = false;
			this.ListOfShippingNames = SplitShippingName();
			// This is assigned after the radio buttons are set, so any handler they fire still
			// sees the earlier file name.
			this.CFRFileName = "PritaVia.CFRPartShippingPapers.dat";
		}
	}
}
