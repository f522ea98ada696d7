/*
 * Defines a fixed-size dialog with no controls of its own, centred on screen, which cannot be
 * resized, maximized or minimized and takes its icon from resources embedded for the Topic type.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PritaVia
{
	public class Topic : System.Windows.Forms.Form
	{
        private System.ComponentModel.Container components = null;

          //constructor
	    public Topic()
	    {
            InitializeComponent();
            }
          //dispose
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
		private void InitializeComponent()
		{
                    System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Topic));
                    this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
                    this.ClientSize = new System.Drawing.Size(292, 152);
                    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                    this.MaximizeBox = false;
                    this.MinimizeBox = false;
                    this.Name = "Topic";
                    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    this.Text = "Topic";
		}
		#endregion
	}
}
