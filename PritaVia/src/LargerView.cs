/*
 * Shows caller-supplied text in a read-only, multiline, vertically scrolling text box and closes
 * from a custom button. The caller assigns Set, which only stores the string in a field. The Load
 * handler then copies it into the text box, so the order is: set, then show. Three handlers close
 * the form: the hidden standard button's click, the custom button's click, and Enter pressed on
 * the custom button.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace PritaVia
{
    /// <summary>
    /// Read-only display of emergency response guide text on an orange background.
    /// </summary>
    public class LargerView : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button OKButton;
        /// <summary>
        /// Null until Set is assigned. Loading the form without it leaves the text box with no
        /// text.
        /// </summary>
        private string text = null;
        private System.Windows.Forms.TextBox LargerViewTextBox;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Custom button type from the EZ_BUTTON namespace. It comes first in the tab order (0),
        /// ahead of the text box (1) and the hidden OKButton (2).
        /// </summary>
        private EZ_BUTTON.EZBUTTON OK_;

        public LargerView()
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LargerView));
            this.OKButton = new System.Windows.Forms.Button();
            this.LargerViewTextBox = new System.Windows.Forms.TextBox();
            this.OK_ = new EZ_BUTTON.EZBUTTON();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.OKButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.OKButton.Location = new System.Drawing.Point(40, 400);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(104, 40);
            this.OKButton.TabIndex = 2;
            this.OKButton.Text = "OK";
            this.OKButton.Visible = false;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // LargerViewTextBox
            // 
            this.LargerViewTextBox.BackColor = System.Drawing.Color.Orange;
            this.LargerViewTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LargerViewTextBox.Enabled = true;
            this.LargerViewTextBox.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.LargerViewTextBox.Location = new System.Drawing.Point(8, 16);
            this.LargerViewTextBox.Multiline = true;
            this.LargerViewTextBox.Name = "LargerViewTextBox";
            this.LargerViewTextBox.ReadOnly = true;
            this.LargerViewTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.LargerViewTextBox.Size = new System.Drawing.Size(816, 368);
            this.LargerViewTextBox.TabIndex = 1;
            this.LargerViewTextBox.Text = "";
            // 
            // OK_
            // 
            this.OK_.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
            this.OK_.Location = new System.Drawing.Point(376, 392);
            this.OK_.Name = "OK_";
            this.OK_.Size = new System.Drawing.Size(88, 48);
            this.OK_.TabIndex = 0;
            this.OK_.Click += new System.EventHandler(this.OK__Click);
            this.OK_.Load += new System.EventHandler(this.OK__Load);
            this.OK_.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OK__KeyDown);
            // 
            // LargerView
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Orange;
            this.ClientSize = new System.Drawing.Size(832, 446);
            this.Controls.Add(this.OK_);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.LargerViewTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LargerView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Emergency Response Guide ";
            this.Load += new System.EventHandler(this.LargerView_Load);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The text is copied only at load, so Set must be called before the form is shown. Later
        /// sets are not displayed.
        /// </summary>
        private void LargerView_Load(object sender, System.EventArgs e)
        {
            this.LargerViewTextBox.Text = text;
        }

        /// <summary>
        /// Kept wired even though OKButton is never made visible in this form.
        /// </summary>
        private void OKButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
  
        /// <summary>
        /// Write-only, and each assignment replaces the previous value.
        /// </summary>
        public string Set{
            set{
                this.text = value;
            }
        }

        /// <summary>
        /// OK_ is the visible close control, and OKButton stays hidden. It is styled here to match
        /// the form's background.
        /// </summary>
        private void OK__Load(object sender, System.EventArgs e)
        {
            OK_.setTipTxt = "OK";
            OK_.OK();
            OK_.SetBackColor(this.BackColor);
        }

        private void OK__Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enter on OK_ closes the form, the same as clicking it.
        /// </summary>
        private void OK__KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Any other key is ignored, and the form stays open.
            if(e.KeyCode == Keys.Enter){
                this.Close();
            }
        }

    }
}
