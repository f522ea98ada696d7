/*
 * A picture-button user control that swaps its displayed bitmap as the mouse and keyboard focus
 * move over it. LoadImage reads up to four embedded bitmaps into an image list in the order
 * normal, over, down and disabled, and the event handlers pick among them by index. A shared
 * enabled flag makes the mouse and focus handlers leave the image alone while the button is
 * disabled. The tooltip text must be set before LoadImage, which is where it is applied.
 */
namespace MenuIcon
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.IO;


    /// <summary>
	/// Bouton pour Menu
	/// </summary>
	public class menu : System.Windows.Forms.UserControl
	{
		#region Variables
		/// <summary>
		/// Docked to fill the control, so it receives every mouse event and click over the button's
		/// area.
		/// </summary>
		private System.Windows.Forms.PictureBox buttonPic;
		/// <summary>
		/// Holds the state images, all stored at 55 by 55 pixels; the handlers read them by
		/// position, so their meaning rests on the order LoadImage adds them.
		/// </summary>
		private System.Windows.Forms.ImageList buttonList;
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.ToolTip tip;

		/// <summary>Bouton Actif  </summary>
		private bool enabled=true;

		/// <summary>
		/// Stored only by setTiptxt and read only by LoadImage.
		/// </summary>
		private string tiptxt=null;

		#endregion
		#region Constructeur et Méthodes d'init

		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public menu()
		{
			InitializeComponent();
		}

		/// <summary>
		///  Nettoyage des ressources utilisées par <br>
		///  Rem  toutes les ressources utilisées
		/// </summary>
		/// <param name="disposing"> <br>
		/// Vrai si les ressources gérées devraient <br>
		///  être supprimées, false sinon. </param>
		protected override void Dispose( bool disposing )
		{
			// components owns the image list and the tooltip, so disposing it releases both.
			if( disposing )
				if( components != null )
					components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		///  Méthode requise pour la prise en charge du concepteur &#151; ne modifiez
		///  pas le contenu de cette méthode avec l'éditeur de code. 
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.buttonPic = new System.Windows.Forms.PictureBox();
			this.buttonList = new System.Windows.Forms.ImageList(this.components);
			this.tip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// buttonPic
			// 
			this.buttonPic.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonPic.Location = new System.Drawing.Point(0, 0);
			this.buttonPic.Name = "buttonPic";
			this.buttonPic.Size = new System.Drawing.Size(55, 55);
			this.buttonPic.TabIndex = 0;
			this.buttonPic.TabStop = false;
			this.buttonPic.Click += new System.EventHandler(this.buttonPic_Click);
			this.buttonPic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonPic_MouseUp);
			this.buttonPic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonPic_MouseMove);
			this.buttonPic.MouseLeave += new System.EventHandler(this.buttonPic_MouseLeave);
			this.buttonPic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPic_MouseDown);
			// 
			// buttonList
			// 
			this.buttonList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.buttonList.ImageSize = new System.Drawing.Size(55, 55);
			this.buttonList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// menu
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.buttonPic);
			this.Name = "menu";
			this.Size = new System.Drawing.Size(55, 55);
			this.Enter += new System.EventHandler(this.menu_Enter);
			this.Leave += new System.EventHandler(this.menu_Leave);
			this.ResumeLayout(false);

		}

		#endregion
		#region Traitement du mode (+,>,-)

		#region Sortie de la souris

		private void buttonPic_MouseLeave(object sender, System.EventArgs e)
		{
			if(enabled)
			{
				try
				{
					// Index 0 is the first bitmap LoadImage added, the normal state.
					this.buttonPic.Image=this.buttonList.Images[0];
				}
				catch{}
			}
		}

		#endregion
		#region Entréee de la souris

		private void buttonPic_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(enabled)
			{
				try
				{
					// Any move over the picture shows the over image at index 1.
					this.buttonPic.Image=this.buttonList.Images[1];
				}
				catch{}
			}
		}

		#endregion
		#region Relachement bouton souris

		private void buttonPic_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(enabled)
			{
				try
				{
					this.buttonPic.Image=this.buttonList.Images[0];
				}
				catch{}
			}
		}

		#endregion
		#region Appuie du bouton de la Souris

		private void buttonPic_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(enabled)
			{
				try
				{
					// Index 2 is shown while the button is held; MouseUp puts back index 0.
					this.buttonPic.Image=this.buttonList.Images[2];
				}
				catch{}
			}
		}

		#endregion
		#region Menu Désactivé

		/// <summary>
		/// Désactive le Menu
		/// </summary>
		public void disable()
		{
			// If the list holds fewer than four images, reading index 3 throws before the flag is
			// changed, so the button stays enabled.
			try
			{
				this.buttonPic.Image=this.buttonList.Images[3];
				this.enabled=false;
			}
			catch{}
		}

		#endregion
		#region Menu Activé

		/// <summary>
		/// Active le Menu
		/// </summary>
		public void enable()
		{
			// Reading index 0 comes first, so with an empty list the flag is left unchanged.
			try
			{
				this.buttonPic.Image=this.buttonList.Images[0];
				this.enabled=true;
			}
			catch{}
		}

		#endregion
		#endregion
		#region Chargement de l'image couleur
		/// <summary>
		/// Initialisation de l'image
		/// </summary>
		/// <param name="imageName"> Nom de l'image sans suffixe</param>
		public void LoadImage(string imageName)
		{
			// Uses the text held at this moment; setting setTiptxt later does not update the
			// tooltip.
			this.tip.SetToolTip(this.buttonPic,this.tiptxt);
			Stream myStream;
			Bitmap myBitmap;
			try
			{
				myStream = null;
				myBitmap = null;
				// For imageName "Save" this looks up "MenuIcon.Save.bmp" in the assembly holding
				// this type.
				string resource_name = "MenuIcon."+imageName+".bmp";
				Assembly myAssembly = this.GetType().Assembly; 
				myStream = myAssembly.GetManifestResourceStream(resource_name);
				myBitmap=new Bitmap(myStream);
				this.buttonList.Images.Add(myBitmap);
			}
			catch{}
			// Each load is tried separately; a missing resource makes the Bitmap constructor
			// throw, that image is skipped and the later images move down one index.
			try
			{
				myStream = null;
				myBitmap = null;
				string resource_name = "MenuIcon."+imageName+"_OVER.bmp";
				Assembly myAssembly = this.GetType().Assembly; 
				myStream = myAssembly.GetManifestResourceStream(resource_name);
				myBitmap=new Bitmap(myStream);
				this.buttonList.Images.Add(myBitmap);
			}
			catch{}
			try
			{
				myStream = null;
				myBitmap = null;
				string resource_name = "MenuIcon."+imageName+"_DOWN.bmp";
				Assembly myAssembly = this.GetType().Assembly; 
				myStream = myAssembly.GetManifestResourceStream(resource_name);
				myBitmap=new Bitmap(myStream);
				this.buttonList.Images.Add(myBitmap);
			}
			catch{}
			try
			{
				myStream = null;
				myBitmap = null;
				string resource_name = "MenuIcon."+imageName+"_DISABLE.bmp";
				Assembly myAssembly = this.GetType().Assembly; 
				myStream = myAssembly.GetManifestResourceStream(resource_name);
				myBitmap=new Bitmap(myStream);
				this.buttonList.Images.Add(myBitmap);
			}
			catch{}
			myStream = null;
			myBitmap = null;
			try
			{
				// Shows the normal image once loading is done; calling LoadImage again appends
				// images, so indices 0 to 3 still refer to the first set.
				this.buttonPic.Image=this.buttonList.Images[0];
			}
			catch{}
		}
		#endregion
		#region Activation du menu

		/// <summary>
		/// Change l'image à l'entrée du focus
		/// </summary>
		private void menu_Enter(object sender, System.EventArgs e)
		{
			if(enabled)
			{
				try
				{
					// Gaining keyboard focus shows the same over image as the mouse hovering.
					this.buttonPic.Image=this.buttonList.Images[1];
				}
				catch{}
			}
		}
		#endregion
		#region Désactivation du menu
		/// <summary>
		/// Change l'image à la perte du focus
		/// </summary>
		private void menu_Leave(object sender, System.EventArgs e)
		{
			if(enabled)
			{
				try
				{
					this.buttonPic.Image=this.buttonList.Images[0];
				}
				catch{}
			}
		}

		#endregion

		private void buttonPic_Click(object sender, System.EventArgs e)
		{
			// Raises this control's Click, because the picture covers the control and would
			// otherwise take the click.
			this.OnClick(e);
		}

		#region Propriétés

		#region isEnabled

		public bool isEnabled
		{
			get
			{
				return this.enabled;
			}
		}
		#endregion
		#region setTip

		/// <summary>
		/// Description de l'action du bouton
		/// </summary>
		public string setTiptxt
		{
			// Write-only; the value takes effect at the next LoadImage call.
			set
			{
				this.tiptxt=value;
			}
		}
		#endregion

		#endregion

		
	}
}
