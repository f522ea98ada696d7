/*
 * Shows one hazard label bitmap, read from the assembly's embedded resources, and lets the user
 * preview it for printing or save it as a PDF. Callers set the label name, extra mark, shipping
 * name and explosive flag through the write-only properties before the form loads, because the
 * Load handler appends "_BIG.bmp" to whatever name has been built by then. Each Paint reloads the
 * resource and draws it at 405 by 405 pixels; the print and PDF paths each put two copies on one
 * page. For explosive labels other than the plain EXPLOSIVE image, the extra mark is drawn turned
 * 45 degrees over every copy.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Obmevel.PDF;

namespace PritaVia
{
    public class LabelForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.LinkLabel PDFLinkLabel;
        /// <summary>
        /// Resource name prefix. SetLabelFileName appends the class part and Load appends
        /// "_BIG.bmp". For example, "EXPLOSIVE" becomes "PritaVia.image.EXPLOSIVE_BIG.bmp".
        /// </summary>
        private string LabelFileName = "PritaVia.image.";
        /// <summary>
        /// Text drawn diagonally over explosive labels; left empty, nothing is added.
        /// </summary>
        private string XtraMark = "";
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Read only in LoadImage's explosive branch; if it is null there, ToUpper throws and the
        /// catch disables the print link.
        /// </summary>
        private string ShippingName = null;
        private bool IsXplosive = false;
        private System.Windows.Forms.Label ShippingNameLabel;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.LinkLabel viewPDFLabel;
        
        public LabelForm()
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LabelForm));
            this.PDFLinkLabel = new System.Windows.Forms.LinkLabel();
            this.ShippingNameLabel = new System.Windows.Forms.Label();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.viewPDFLabel = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // PDFLinkLabel
            // 
            this.PDFLinkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.PDFLinkLabel.Location = new System.Drawing.Point(16, 8);
            this.PDFLinkLabel.Name = "PDFLinkLabel";
            this.PDFLinkLabel.Size = new System.Drawing.Size(184, 23);
            this.PDFLinkLabel.TabIndex = 0;
            this.PDFLinkLabel.TabStop = true;
            this.PDFLinkLabel.Text = "View in Windows";
            // Left-aligned: Mono draws only part of a centred link.
            this.PDFLinkLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.PDFLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PDFLinkLabel_LinkClicked);
            // 
            // ShippingNameLabel
            // 
            this.ShippingNameLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ShippingNameLabel.Font = new System.Drawing.Font("Tahoma", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ShippingNameLabel.Location = new System.Drawing.Point(0, 412);
            this.ShippingNameLabel.Name = "ShippingNameLabel";
            this.ShippingNameLabel.Size = new System.Drawing.Size(400, 108);
            this.ShippingNameLabel.TabIndex = 1;
            this.ShippingNameLabel.Text = "ShippingNameLabel";
            this.ShippingNameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ShippingNameLabel.Visible = false;
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // viewPDFLabel
            // 
            this.viewPDFLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.viewPDFLabel.Location = new System.Drawing.Point(208, 8);
            this.viewPDFLabel.Name = "viewPDFLabel";
            this.viewPDFLabel.Size = new System.Drawing.Size(184, 23);
            this.viewPDFLabel.TabIndex = 2;
            this.viewPDFLabel.TabStop = true;
            this.viewPDFLabel.Text = "View PDF";
            // Left-aligned: Mono draws only part of a centred link.
            this.viewPDFLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.viewPDFLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.viewPDFLabel_LinkClicked);
            // 
            // LabelForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(410, 488);
            this.Controls.Add(this.viewPDFLabel);
            this.Controls.Add(this.ShippingNameLabel);
            this.Controls.Add(this.PDFLinkLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LabelForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Label";
            this.Load += new System.EventHandler(this.LabelForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.LabelForm_Paint);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Completes the resource name once, before the first paint, so SetLabelFileName must
        /// already have been called; a later set would append after the suffix and no resource
        /// would match.
        /// </summary>
        private void LabelForm_Load(object sender, System.EventArgs e)
        {
            try {
                this.LabelFileName += "_BIG.bmp";
            }
            catch {}
        }
        
        /// <summary>
        /// Runs on every Paint event, so the resource is decoded and drawn again on each repaint.
        /// CreateGraphics draws straight onto the form, starting at y = 40, below the two links.
        /// </summary>
        private void LoadImage(){
            Font fontExp = new Font("arial", 40, FontStyle.Bold);
            SolidBrush drawBrush = new SolidBrush(Color.Black);
            Bitmap bm = null;
            Stream name = null;
            Graphics g = null;
            try {
                Assembly asm = this.GetType().Assembly;
                // GetManifestResourceStream returns null for an unknown name; the StreamReader
                // constructor then throws, which reaches the catch below.
                name = asm.GetManifestResourceStream( this.LabelFileName);
                StreamReader strReadParam = new StreamReader(name);
                bm = new Bitmap(name);
				
                g = this.CreateGraphics();
				
                g.DrawImage(bm, 0, 40, 405, 405);
				
                // With the 45-degree rotation, the point (245, 120) lands near (88, 258) on the
                // form, inside the image drawn from y = 40. The plain EXPLOSIVE image never gets
                // the mark.
                if(this.IsXplosive && LabelFileName != "PritaVia.image.EXPLOSIVE_BIG.bmp"){
                    g.RotateTransform(45);
                    g.DrawString(this.XtraMark, fontExp, drawBrush, 245, 120);
                    g.RotateTransform(-45);
                    this.ShippingNameLabel.Text = this.ShippingName.ToUpper();
                }
                g.Dispose();
                name.Close();
            }
            catch{
                // Any failure, including a missing resource, turns the print link into a disabled
                // "No label to view" notice; the PDF link stays active.
                this.PDFLinkLabel.Text = "No label to view";
                this.PDFLinkLabel.Enabled = false;
            }
            finally{
                if (g != null) g.Dispose();
                if (bm != null) bm.Dispose();
                if (name != null) name.Close();
            }
            fontExp.Dispose();
            drawBrush.Dispose();
        }

        private void LabelForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            LoadImage();
        }

        private void PDFLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) 
        {

            // This window closes before the modal preview opens, but the preview still calls
            // printDocument_PrintPage on this instance, which reads the fields set here.
            PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
            printPreviewDialog.Document = printDocument;
            printPreviewDialog.WindowState = FormWindowState.Maximized;
            this.Close();
            printPreviewDialog.ShowDialog();
        }

        /// <summary>
        /// Draws two copies of the label on one page, 405 by 405 each, at y = 0 and y = 600. All
        /// errors are swallowed, so a missing resource leaves the page blank.
        /// </summary>
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Font fontExp = new Font("arial", 40, FontStyle.Bold);
            SolidBrush drawBrush = new SolidBrush(Color.Black);
            try {
                Assembly asm = this.GetType().Assembly;
                Bitmap bm;
                Stream name = asm.GetManifestResourceStream( this.LabelFileName);
                bm = new Bitmap(name);

                asm = this.GetType().Assembly;                
                name = asm.GetManifestResourceStream( this.LabelFileName);                                
                bm = new Bitmap(name);
                
                e.Graphics.DrawImage(bm, 0, 0, 405, 405);
                e.Graphics.DrawImage(bm, 0, 600, 405, 405);
                
                // With the 45-degree rotation, the mark at (225, 90) lands near (95, 223), over
                // the first copy, and the one at (645, 515) near (92, 820), over the second copy
                // that starts at y = 600.
                if(this.IsXplosive && LabelFileName != "PritaVia.image.EXPLOSIVE_BIG.bmp"){
                    e.Graphics.RotateTransform(45);
                    e.Graphics.DrawString(this.XtraMark, fontExp, drawBrush, 225, 90);
                    e.Graphics.DrawString(this.XtraMark, fontExp, drawBrush, 645, 515);
                    
                    e.Graphics.RotateTransform(-45);
                }
                bm.Dispose();
                name.Close();
            }
            catch{}
            fontExp.Dispose();
            drawBrush.Dispose();

        }

        /// <summary>
        /// Builds a one-page PDF with two 296 by 296 copies of the label at y = 0 and y = 450,
        /// writes it to the user's application data folder and opens it. If the image cannot be
        /// loaded, the catch leaves the page blank and the empty PDF is still written and opened.
        /// </summary>
        private void viewPDFLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            Document document = new Document();
            Assembly asm;
            Bitmap bm = null;
            Stream name = null;
            
            document.Options.Compress = true;
            document.Options.Encode = true;
            Page page = document.Pages.AddPage();
            try{
                asm = this.GetType().Assembly;
                name = asm.GetManifestResourceStream( this.LabelFileName);
                bm = new Bitmap(name);
				
                asm = this.GetType().Assembly;                
                name = asm.GetManifestResourceStream( this.LabelFileName);
                
                bm = new Bitmap(name);
                page.Graphics.DrawImage(bm, 0, 0, 296, 296);
                
                page.Graphics.DrawImage(bm, 0, 450, 296, 296);
                
                if(this.IsXplosive && LabelFileName != "PritaVia.image.EXPLOSIVE_BIG.bmp"){
                    page.Graphics.Font = new Font("arial", 40, FontStyle.Bold);
                    page.Graphics.Pen = new Pen(Color.Black, 10);
                    page.Graphics.Brush = new SolidBrush(Color.Black);
                    page.Graphics.RotateAxes( 0, 0, 45);
                    page.Graphics.DrawString( 160, 50, this.XtraMark, true);
                    page.Graphics.DrawString( 477, 367, this.XtraMark, true);
                    page.Graphics.RotateAxes( 0, 0, -45);
                }
            }
            catch{
                bm = null;
                name = null;
            }
            page.Graphics.RotateAxes( 0, 0, 90);
            page.Graphics.Flush();
            
            try {
                string execPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                // CreateDirectory does nothing when the folder exists, so this only makes sure it
                // is there before the file is written.
                Directory.CreateDirectory(execPath);
                string execFile = System.Windows.Forms.Application.ExecutablePath;
                FileInfo fi = new FileInfo(execFile);
                string exe = fi.DirectoryName;
                document.Generate(Path.Combine(execPath, "ezhazmat hazmat labels.pdf"));
                // With the .NET Framework default of UseShellExecute true, starting a document
                // path opens it in the viewer registered for PDF files.
                ProcessStartInfo startInfo = new ProcessStartInfo(Path.Combine(execPath, "ezhazmat hazmat labels.pdf"));
                
                Process p = new Process();
                p.StartInfo = startInfo;
                p.Start();
            } 
            catch (System.Exception ex) {
                // Errors from writing or opening are shown through MessageDialog; if that dialog
                // itself fails, a plain MessageBox shows the same message.
                try {    
                    MessageDialog ez = new MessageDialog();
                    ez.OK();
                    ez.ERROR();
                    ez.MSG = ex.Message;
                    ez.ShowDialog();
                    ez.Dispose();
                }
                catch{
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                    bm = null;
                    name = null;  
                }
            }
            bm = null;
            name = null;
        }
        /// <summary>
        /// Appends to the prefix instead of replacing it, so setting it twice joins both values
        /// into one name.
        /// </summary>
        public string SetLabelFileName{
            set{
                this.LabelFileName += value; 
            }
        }
        public string SetXtraMark{
            set{
                this.XtraMark = value;
            }
        }
        public string SetShippingName{
            set{
                this.ShippingName = value;
            }
        }
        public bool SetIsXplosive{
            set{
                this.IsXplosive = value;
            }
        }
    }
}
