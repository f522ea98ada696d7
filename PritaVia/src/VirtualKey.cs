/*
 * Hosts the KeyB on-screen keyboard in a form that never takes focus. The CreateParams override
 * and WndProc work together so that clicks reach the keys while the previously active window keeps
 * keyboard focus. Closing the form by the user only minimizes it. A real close happens only after
 * End is set to true.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using KeyB;

namespace PritaVia
{
	/// <summary>
	/// Summary description for VirtualKey.
	/// </summary>
	public class VirtualKey : System.Windows.Forms.Form
    {

        private KeyB.KeyB keyB2;
      
       

        private const int WM_MOUSEACTIVATE = 0x0021,
        MA_NOACTIVATE = 3,
        WS_EX_NOACTIVATE = 0x08000000;

        /// <summary>
        /// Adds WS_EX_NOACTIVATE to the window's extended style so that Windows does not activate
        /// the form when it is shown or clicked.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_NOACTIVATE;
                return cp;
            }
        }


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// While this is false, closing is cancelled and the form is minimized instead.
        /// </summary>
        private bool terminate = false;

		public VirtualKey()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VirtualKey));
			this.keyB2 = new KeyB.KeyB();
			this.SuspendLayout();
			// 
			// keyB2
			// 
			this.keyB2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.keyB2.Location = new System.Drawing.Point(0, 0);
			this.keyB2.Name = "keyB2";
			this.keyB2.Size = new System.Drawing.Size(890, 260);
			this.keyB2.TabIndex = 0;
			// 
			// VirtualKey
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(890, 260);
			this.Controls.Add(this.keyB2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VirtualKey";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Virtual Keyboard";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.VirtualKey_Closing);
			this.ResumeLayout(false);
		}
		#endregion

        protected override void WndProc(ref Message m)
        {
            // Answering a mouse-activate message with MA_NOACTIVATE lets the click through without
            // activating the form. Returning early skips base.WndProc, which would otherwise apply
            // the default activation.
            if(m.Msg == WM_MOUSEACTIVATE)
            {
                m.Result = (IntPtr)MA_NOACTIVATE;
                return;
            }

            base.WndProc(ref m);
        }

        private void VirtualKey_Closing(object sender, CancelEventArgs e)
        {
            if (!terminate)
            {
                try
                {
                    // Cancelling and minimizing keeps the same instance alive, so it can be
                    // restored later without being recreated.
                    e.Cancel = true;
                    this.WindowState = FormWindowState.Minimized;
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// This is write-only. Set it to true before calling Close, otherwise the Closing handler
        /// only minimizes the form.
        /// </summary>
        public bool End
        {
            set { terminate = value; }
        }

	}
}
