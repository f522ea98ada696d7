/*
 * Shows a small borderless gold popup that either prints one description string or pages through a
 * list of shipping names, each made of Part entries whose words are drawn red when Roman is true
 * and blue otherwise, wrapping at 220 pixels. Callers set the write-only properties before the
 * form loads; Load creates the font and sizes the form, Paint draws, and each click moves to the
 * next name and resizes. SetFormSize and DrawShippingNameTip share the same wrapping arithmetic,
 * so the window fits the text only while both stay in step. Losing focus closes and disposes the
 * popup.
 */
using System.Drawing ;

using System.Collections ;
using System.ComponentModel ;
using System.Windows.Forms ;



namespace PritaVia
{
	public class ToolTip : Form
	{
	/// <summary>
	/// Screen position used by Load and DrawTip; it must be set before the form loads.
	/// </summary>
	System.Drawing.Point  point;
	/// <summary>
	/// Zero-based position in ListOfShippingNames of the name on show, reset to 0 on every Load.
	/// </summary>
	int ShipNameIndex;
        /// <summary>
        /// Created in Load; Paint and both measuring methods use it, so none of them can run before
        /// Load.
        /// </summary>
        System.Drawing.Font font;
        /// <summary>
        /// Each element is itself an ArrayList of Part objects that together make one shipping
        /// name.
        /// </summary>
        ArrayList ListOfShippingNames = new ArrayList();
        ArrayList ShippingName = new ArrayList();
	string part = null;
	/// <summary>
	/// Right edge that DrawTip keeps the single-description tip inside.
	/// </summary>
	int ParentWidth=0;
	int RectYPos=0;
	/// <summary>
	/// Widest line reached so far, restarted from the header width on each measure or draw pass.
	/// </summary>
	float LongestLine=0.0f;
	/// <summary>
	/// Wrap limit in pixels: a word that would end past it starts a new 15-pixel line.
	/// </summary>
	int MaxWidth=220;
	string[] ArrayName=null;
	/// <summary>
	/// Results of SetFormSize, copied into the form size by the caller and then cleared to 0.
	/// </summary>
	int width=0;
	int height=0;


	private System.ComponentModel.Container components = null;

          //constructor
		public ToolTip()
		{
                    InitializeComponent();

		}

                //dispose
		protected override void Dispose( bool disposing )
	        {
                    if( disposing )
                     {
		       if(components != null)
			 {
                               components.Dispose();
			 }
		     }

                    base.Dispose( disposing );
	        }

                //this method builds the window
		private void InitializeComponent()
		{
                    this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
                    this.BackColor = System.Drawing.Color.Gold;
                    this.ClientSize = new System.Drawing.Size(115, 70);
                    this.ControlBox = false;
                    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                    this.Location = new System.Drawing.Point(10, 40);
                    this.Name = "ToolTip";
                    this.ShowInTaskbar = false;
                    this.Text = "EZHazmat Pocket";
                    this.Click += new System.EventHandler(this.ToolTip_Click);
                    this.Load += new System.EventHandler(this.ToolTip_Load);
                    this.LostFocus += new System.EventHandler(this.ToolTip_LostFocus);
                    this.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolTip_Paint);

		}



		///display next Shipping name
		private void ToolTip_Click(object sender, System.EventArgs e)
		{
		// With one name or none, clicks do nothing; with three names, index 2 advances to 3, fails
		// the bound and wraps back to 0.
		if(ListOfShippingNames.Count>1)
			{
			ShipNameIndex++;
			if(ShipNameIndex>ListOfShippingNames.Count-1)
				{
				///set to 0 for rewind
				ShipNameIndex=0;
				   //call measure form size
                                   this.SetFormSize(this.CreateGraphics());
				   this.Width=width;
                                   this.Height=height;
				   width=0;
				   height=0;
				this.Invalidate();
				return;
				}
			///call measure form size
                           this.SetFormSize(this.CreateGraphics());
			   this.Width=width;
                           this.Height=height;
			   width=0;
			   height=0;
			this.Invalidate();
			}

		}


///iterate through range of ShippingNames and draw them
		private void DrawShippingNameTip( System.Drawing.Graphics g )
		{
		//ShippingName is the current shipping description
                ShippingName=(ArrayList)ListOfShippingNames[ShipNameIndex];


                    int Index=ShipNameIndex+1;
		    System.Drawing.SizeF size;
		    float iX = 0.0f;
		    float iY = 0.0f;
		    // For the first of three names this reads "(1 of 3) Shipping name: "; it is drawn
		    // without wrapping and its width starts LongestLine.
		    string text="("+Index.ToString()+" of "+ListOfShippingNames.Count.ToString()+")"+" Shipping name: ";



		    System.Drawing.SolidBrush blueBrush = new System.Drawing.SolidBrush
			(System.Drawing.Color.Blue);
		    System.Drawing.SolidBrush redBrush = new System.Drawing.SolidBrush
			(System.Drawing.Color.Red);
		    System.Drawing.SolidBrush salmonBrush = new System.Drawing.SolidBrush
			(System.Drawing.Color.Salmon);
		    System.Drawing.SolidBrush blackBrush = new System.Drawing.SolidBrush
		    (System.Drawing.Color.Black);



		    System.Drawing.Pen pen = new System.Drawing.Pen
			(System.Drawing.Color.Black);

		    size= g.MeasureString(text,font);

		    g.DrawString(text,font,blackBrush, iX,iY);
                    iX=iX+size.Width+5;
                    LongestLine=iX;


		    for(int num=0;num<ShippingName.Count;num++ )
			    {
				Part part=(Part)ShippingName[num];
                                // An empty separator array makes Split break on whitespace, so
                                // each word is measured and placed on its own.
                                ArrayName=part.ShippingName.Split(new char[]{});



				  for(int i=0;i<ArrayName.Length;i++)
				      {
				      size= g.MeasureString(ArrayName[i].ToString() ,font);

                                        // Each word costs its width plus a 5-pixel gap; at iX 180
                                        // a 40-pixel word needs 225, over 220, so it moves to the
                                        // next line at x 0 and leaves iX at 45.
                                        if(iX+size.Width+5<=MaxWidth)
						{
						if(part.Roman==true)
                                       g.DrawString(ArrayName[i].ToString() ,font,redBrush,
														    iX, iY);

						if(part.Roman==false)
                                       g.DrawString(ArrayName[i].ToString() ,font,blueBrush,
														    iX, iY);



                                                      iX=iX+size.Width+5;

							  if(LongestLine<iX)
								{
								LongestLine=iX;
                                                                }

						}

					  else //go to next line
					     {
						      if(LongestLine<iX)
							    {
							    LongestLine=iX;
							    }

						iX=0;
						// Lines sit a fixed 15 pixels apart, the same step SetFormSize uses for
						// the height.
						iY=iY+15;

						if(part.Roman==true)
							{
                                             g.DrawString(ArrayName[i].ToString() ,font,redBrush,
														    iX, iY);
							    }

						if(part.Roman==false)
							{
                                             g.DrawString(ArrayName[i].ToString() ,font,blueBrush,
														    iX, iY);
							    }



							    iX=iX+size.Width+5;

                                                                if(LongestLine<iX)
									  {
									  LongestLine=iX;
									  }



						 }


				      }//end of for(int i=0;i<ArrayName.Length;i++)




			    }


		    // Brushes and pen are created and disposed on every paint pass.
		    blueBrush.Dispose();
		    blackBrush.Dispose();
		    redBrush.Dispose();
		    salmonBrush.Dispose();
		    pen.Dispose();


		}
//end of DrawShippingNameTip


///Hide window
		private void ToolTip_LostFocus(object sender, System.EventArgs e)
		{
		// Closing raises LostFocus again under Mono: the tip closes once.
		this.LostFocus -= new System.EventHandler(this.ToolTip_LostFocus);
		// Close followed by Dispose makes the popup single use; the instance cannot be shown again
		// afterwards.
		Close();
		Dispose();

		}
////end Hide



                private void ToolTip_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
               // A non-empty list takes priority over the single description.
               if(ListOfShippingNames.Count>0)
			{
                       DrawShippingNameTip(e.Graphics);
                       return;
					 }

                if(part!= null)
			{
                       SolidBrush blackBrush = new SolidBrush(Color.Black);
                        // Drawing into the client rectangle lets the description wrap inside the
                        // form's bounds.
                        e.Graphics.DrawString(part,font,blackBrush,(RectangleF)this.ClientRectangle);
			blackBrush.Dispose();

			}

		}
//set Collection of ShippingNames associated with Id
		public ArrayList SetListOfShippingNames
			{
                       // Only swaps the list reference; ShipNameIndex is reset in Load, not here.
                       set{ListOfShippingNames=value;}
			}
///////////////////////////////////////////////////////
    ///measures the size the form needs for the current shipping name
		public void SetFormSize(System.Drawing.Graphics g)
		{
		    //ShippingName is the current shipping description

		    ShippingName=(ArrayList)ListOfShippingNames[ShipNameIndex];
		    int Index=ShipNameIndex+1;
		    string text="("+Index.ToString()+" of "+ListOfShippingNames.Count.ToString()+")"+" Shipping name: ";

		    System.Drawing.SizeF size;
		    float iX = 0.0f;
		    int tempIY=0;

                     size= g.MeasureString(text,font);

                     iX=iX+size.Width+5;
                     LongestLine=iX;


		    for(int num=0;num<ShippingName.Count;num++ )
			    {
			    Part part=(Part)ShippingName[num];

                            ArrayName=part.ShippingName.Split(new char[]{});
				  for(int i=0;i<ArrayName.Length;i++)
				      {
                                      size= g.MeasureString(ArrayName[i].ToString() ,font);

                                        // Same test as DrawShippingNameTip with > in place of <=,
                                        // so both wrap at the same words; changing only one leaves
                                        // the window the wrong size for its text.
                                        if(iX+size.Width+5>MaxWidth)
						 {
						 if(LongestLine<iX)
							{
						        LongestLine=iX;
							}
                                                iX=0;
						tempIY=tempIY+15;
						iX=iX+size.Width+5;

                                                  if(LongestLine<iX)
								     {
								     LongestLine=iX;
								     }
						 }

					  else
						 {
                                                  iX=iX+size.Width+5;

						     if(LongestLine<iX)
							     {
							     LongestLine=iX;
							     }

						 }

				      }//for(int i=0;i<ArrayName.Length;i++)




			    }//for(int num=0;num<ShippingName.Count;num++ )
                   // Width is the widest line truncated to whole pixels.
                   width=(int)LongestLine;

                   // tempIY counts only wrap steps, so adding 15 covers the first line; two wraps
                   // give 45 pixels.
                   height=tempIY+15;

                   // Disposes the caller's Graphics, so the argument must not be used after this
                   // call.
                   g.Dispose();
		}
//set a single shipping description
		public string SetShipDescPart
			{
			set{part=value;}
			}

/////////////////////DrawTip called in ToolTip_Load//////////////
		private void DrawTip()
		{
		System.Drawing.Graphics g=this.CreateGraphics();

		System.Drawing.SizeF size=g.MeasureString(part,font);
		// Single-line tip: the measured string plus 5 pixels wide, one 15-pixel line high.
		this.Width=(int)size.Width+5;
		this.Height=15;

                this.Top=RectYPos+25;



               // Pulls the tip left when it would pass the parent edge: point.X 200, Width 60 and
               // ParentWidth 240 give 260 > 240, so Left becomes 240-60-5 = 175.
               if(point.X+this.Width>ParentWidth)
			    {
			    this.Left=ParentWidth-this.Width-5;
			    this.Location=new System.Drawing.Point(this.Left,point.Y);
			    }

                 else
			 {
			 this.Left=point.X;
			 this.Location=new System.Drawing.Point(point.X,point.Y);
			 }

		g.Dispose();
		}
/////////////////////////////

//Form events

		private void ToolTip_Load(object sender, System.EventArgs e)
		{
                    this.Location=point;

                    // Must exist before SetFormSize or DrawTip below, which measure with it.
                    this.font = new System.Drawing.Font("tahoma",9, System.Drawing.FontStyle.Bold);

		   ShipNameIndex=0;



		  // With no list and no description, the form keeps its designer size of 115 by 70.
		  if(ListOfShippingNames.Count==0)
			  {
                           if(part!=null)
			    {
			    DrawTip();
			    }
			  }



                  else if(ListOfShippingNames.Count>0)
			  {
			  // Measures the current name, then copies the result into the form size and clears
			  // the scratch values.
			  SetFormSize(this.CreateGraphics());
			  this.Width=width;
			  this.Height=height;
			  width=0;
			  height=0;
			  }

		}
//////////////////////

//set member (ToolTip Point)//////////////////
		public System.Drawing.Point SetPoint
                {
                set{point=value;}
                 }
/////////////////////////////////////////////

		//set member for parent rectangle width
		public int SetParentRectWidth
			{
                // Used only by DrawTip to keep the single-description tip within this width.
                set{ParentWidth=value;}
			}
///////////////////////////////////////////////////////
                public int SetRectYPos
			   {
                        set{RectYPos=value;}
			   }


    }




}
