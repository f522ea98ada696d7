/*
 * Draws a bill of lading form into a PDF built with the Obmevel.PDF library and fills it from the
 * form's controls: dates, addresses, carrier data, check marks and Code128 barcodes. It then
 * writes the customer order rows and the commodity rows, starting both lists at the index field.
 * Commodity descriptions wrap word by word onto the rows whose y positions the method first
 * records in carrierInfoLine. When the row counter commBreaks reaches 7 and more content remains,
 * a page is added and the counter restarts at 0. Only the page count is returned; the method also
 * adds to PcTotal, WeightTotal and carrierInfoLine and may show message boxes.
 */
using System;
using System.Drawing;
using System.Web.Mail;
using PritaVia.com.ez_hazmat.www;
using System.Windows.Forms;

namespace PritaVia
{
	public partial class VicBol : System.Windows.Forms.Form
	{


     /// <summary>
     /// The result starts at 1 and goes up by one for each page the commodity layout adds. Each
     /// commodity's quantity and weight are added to PcTotal and WeightTotal, and this method never
     /// resets either of them.
     /// </summary>
     private int	GetNumberOfPagesFromPDFVicsBol()
     {
	
        int noOfPages = 1;

      string[]	strArray = null;

      // x and y are the top-left corner of the frame and width is its span, so the frame runs from
      // 27 to 581 across. Most later coordinates are offsets from x and y, but a few are absolute
      // and would not move with them: the Pro barcode, the 755 line ends, the emergency text, xPos
      // 30 and 270, and the 500 wrap limit.
      float x=27, y=63, width=554;
      // y1 is the height of the website link. On a commodity page break, x1 and y1 are also copied
      // into yPos and xPos, but both are overwritten before the next draw.
      float	x1 = 498,y1 = 30;
      // xPos is the running horizontal position within a commodity row. The value 30 is x plus 3,
      // inside the first commodity column, and it is set back to 30 after every commodity.
      float xPos = 30;


      Obmevel.PDF.Document doc = new Obmevel.PDF.Document();
      doc.Options.Compress = true;
      doc.Options.Encode=true;


										
      // Only this first page exists at the start; later pages are appended by the commodity loop
      // through doc.Pages.AddPage.
      Obmevel.PDF.Page page = doc.Pages.AddPage();

      
											
										
				
      // The brush and pen set here stay in force until changed. Later steps switch the brush to
      // white and back for captions and change the pen width, so each change lasts until the next
      // one.
      page.Graphics.Brush = new SolidBrush(Color.Black);
      page.Graphics.Pen = new Pen(Color.Black, 1);

                    /****  Draw lines  *****/

		float	startxPoint	=	x;
		// Top edge of the frame at y 63, spanning the full 554 width.
		float	startyPoint	=	y;
		float	endxPoint	=	x+width;
		float	endyPoint	=	startyPoint;

		page.Graphics.DrawLine(startxPoint,startyPoint,endxPoint,endyPoint);

      // Left side, bottom and right side follow, each 692 tall, so the main frame ends at y + 692
      // = 755.
      startxPoint	=	x;
      startyPoint	=	y;
      endxPoint	=	x;
      endyPoint	=	startyPoint + 692;
		
      page.Graphics.DrawLine(startxPoint,startyPoint,endxPoint,endyPoint);

      startxPoint	=	x;
      startyPoint	=	y + 692;
      endxPoint	=	x + 554;
      endyPoint	=	startyPoint;
		
      page.Graphics.DrawLine(startxPoint,startyPoint,endxPoint,endyPoint);

      startxPoint	=	x + 554;
      startyPoint	=	y;
      endxPoint	=	x + 554;
      endyPoint	=	startyPoint + 692;

      page.Graphics.DrawLine(startxPoint,startyPoint,endxPoint,endyPoint);

      // These two short sides and the line at y + 722 close a 30-unit strip below the frame. The
      // emergency contact text is written at absolute y 759 and 770, inside this strip.
      startxPoint	=	x;
      startyPoint	=	y + 692;
      endxPoint	=	x;
      endyPoint	=	startyPoint + 30;;
		
      page.Graphics.DrawLine(startxPoint,startyPoint,endxPoint,endyPoint);

      startxPoint	=	x + 554;
      startyPoint	=	y + 692;
      endxPoint	=	x + 554;
      endyPoint	=	startyPoint + 30;;
		
      page.Graphics.DrawLine(startxPoint,startyPoint,endxPoint,endyPoint);

      startxPoint	=	x;
      startyPoint	=	y + 692 + 30;
      endxPoint	=	x + 554;
      endyPoint	=	startyPoint;
		
      page.Graphics.DrawLine(startxPoint,startyPoint,endxPoint,endyPoint);

      startxPoint	=	x;
      // Rule under the header row at y + 18 = 81; the section bands and the column divider start
      // on it.
      startyPoint	=	y + 18;
      endxPoint	=	x + 554;
      endyPoint	=	startyPoint;
		
      page.Graphics.DrawLine(startxPoint,startyPoint,endxPoint,endyPoint);

                    /***  Print First string ***/

      page.Graphics.Font = new Font("arial",8,FontStyle.Bold);
      // The date is built from month, day and year separately, so it comes out month first with no
      // zero padding.
      page.Graphics.DrawString(x+4, y+2, "Date: " + bolDateTimePicker.Value.Month.ToString() + "/" + bolDateTimePicker.Value.Day.ToString() + "/" + bolDateTimePicker.Value.Year.ToString(), false);
																						
      // Text drawn between StartHyperlink and EndHyperlink becomes the clickable area. This link
      // sits at height y1 (30), above the frame, rather than at an offset from y.
      page.Graphics.StartHyperlink("http://www.shipdocs.example");
      page.Graphics.DrawString(x + 450, y1, "www.shipdocs.example", false);
      page.Graphics.EndHyperlink();


                     /*****   Draw Text "BILL OF LADING"  ****/

      page.Graphics.Font = new Font("arial",15,FontStyle.Bold);
      page.Graphics.DrawString(x + 221, y + 1, "BILL OF LADING", false);



      page.Graphics.Font = new Font("arial",10,FontStyle.Bold);
      // The page number is only a blank; noOfPages is never written onto the form.
      page.Graphics.DrawString(x + 450, y +1, "Page   _________", false);






                    /***  Draw Shipper section ***/

                     /*****   Draw Text "SHIP FROM"  ****/

      page.Graphics.DrawRectangle(x,y+18,297,9, Obmevel.Drawing.PaintMode.Invert);
      // The band is drawn in Invert mode, then the brush turns white for the caption and goes back
      // to black straight after. Any text drawn before that reset would come out white. Every
      // section header repeats this order.
      page.Graphics.Brush = new SolidBrush(Color.White);
      page.Graphics.Font = new Font("arial",8,FontStyle.Bold);
      page.Graphics.DrawString(x + 126, y + 18.5f, "SHIP FROM", false);
      page.Graphics.Brush = new SolidBrush(Color.Black);

      startxPoint	=	x;
      // This rule at y + 216 closes the left column above the special instructions label; the
      // instructions text itself is written later at y + 230.
      startyPoint	=	y + 216;
      endxPoint	=	x + 297;
      endyPoint	=	startyPoint;
		
      page.Graphics.DrawLine(startxPoint,startyPoint,endxPoint,endyPoint);

      page.Graphics.Font = new Font("arial",9,FontStyle.Regular);
      page.Graphics.DrawString(x + 4, y + 217.5f, "SPECIAL INSTRUCTIONS:", false);


      page.Graphics.Font = new Font("arial",8,FontStyle.Bold);
  
    
                   /****  Set URL Link  ****/

      page.Graphics.StartHyperlink("http://maps.live.com/default.aspx?where1=" + this.ShipNameTextBox.Text + ", " +
                                    this.ShipAddressTextBox.Text + ", " +  this.ShipCityStateZipTextBox.Text);
    
      // These three ship-from lines sit inside the map hyperlink opened just above. Its query
      // joins the name, address and city/state/zip text with commas, exactly as typed.
      page.Graphics.DrawString(x + 4, y + 30.5f, "Name: " + this.ShipNameTextBox.Text, false);
      page.Graphics.DrawString(x + 4, y + 44, "Address: " + this.ShipAddressTextBox.Text, false);
      page.Graphics.DrawString(x + 4, y + 57.5f, "City/State/Zip: " + this.ShipCityStateZipTextBox.Text, false);
      page.Graphics.EndHyperlink();

      // The SID and FOB line is drawn after EndHyperlink, so it is not part of the link.
      page.Graphics.DrawString(x + 4, y + 71, "SID#: " + this.SIDTextBox.Text, false);
      page.Graphics.DrawString(x + 252, y + 71, "FOB:", false);
      // This FOB box is 9 by 9, and its X is drawn only when ShipFOB is checked.
      page.Graphics.DrawRectangle(x + 279, y + 69, 9, 9);
      if (ShipFOB.Checked)
        page.Graphics.DrawString(x + 281, y + 69.5f, "X", false);
      page.Graphics.Font = new Font("arial",8,FontStyle.Bold);

                    /***  Draw Consignee section ***/

                    /*****   Draw Text "SHIP TO"  ****/

      page.Graphics.DrawRectangle(x,y+83,297,9, Obmevel.Drawing.PaintMode.Invert);
      page.Graphics.Brush = new SolidBrush(Color.White);
      page.Graphics.Font = new Font("arial",8,FontStyle.Bold);
      page.Graphics.DrawString(x + 135, y + 82.5f, "SHIP TO", false);
      page.Graphics.Brush = new SolidBrush(Color.Black);

      // The ship-to lines keep the 13.5 spacing used for ship-from: 94.5, 108, 121.5 and 135.
      page.Graphics.DrawString(x + 4, y + 94.5f, "Name: " + this.ConsNameTextBox.Text, false);
      page.Graphics.DrawString(x + 4, y + 108, "Address: " + this.ConsAddressTextBox.Text, false);
      page.Graphics.DrawString(x + 4, y + 121.5f, "City/State/Zip: " + this.ConsCityStateZipTextBox.Text, false);
      page.Graphics.DrawString(x + 4, y + 135, "CID#: " + this.CIDTextBox.Text, false);
      page.Graphics.DrawString(x + 252, y + 135, "FOB:", false);
      // This box starts at the same height as its FOB label, whereas the ship-from box starts 2
      // units above its text.
      page.Graphics.DrawRectangle(x + 279, y + 135, 9, 9);
      if (ConsFOB.Checked)
        page.Graphics.DrawString(x + 281, y + 135, "X", false);
      // Overlay pattern: the underscored blank is drawn first, then the value at the same point
      // behind leading spaces, so the value lands on the blank. The number of spaces sets how far
      // right it sits. The BOL number, carrier name and COD amount use the same pattern.
      page.Graphics.DrawString(x + 180, y + 94.5f, "Location#:____________", false);
      page.Graphics.DrawString(x + 180, y + 94.5f, "                    " + LocationTextBox.Text, false);
      page.Graphics.Font = new Font("arial",8,FontStyle.Bold);


                    /***  Draw third party bill to section ***/

                    /*****   Draw Text "THIRD PARTY FREIGHT CHARGES BILL TO:"  ****/

      page.Graphics.DrawRectangle(x,y+148,297,9, Obmevel.Drawing.PaintMode.Invert);
      page.Graphics.Brush = new SolidBrush(Color.White);
      page.Graphics.Font = new Font("arial",8,FontStyle.Bold);
      page.Graphics.DrawString(x + 70, y + 149, "THIRD PARTY FREIGHT CHARGES BILL TO:", false);
      page.Graphics.Brush = new SolidBrush(Color.Black);

      // The third-party rows follow the 13.5-ish spacing, ending at y + 189.5, above the y + 216
      // rule.
      page.Graphics.DrawString(x + 4, y + 162, "Name: " + this.ThirdPartyBillingNameTextBox.Text, false);
      page.Graphics.DrawString(x + 4, y + 175.5f, "Address: " + this.ThirdPartyBillingAddressTextBox.Text, false);
      page.Graphics.DrawString(x + 4, y + 189.5f, "City/State/Zip: " + this.ThirdPartyBillingCityTextBox.Text, false);


                    /***  Draw Customer order information section ***/

                    /*****   Draw Text "CUSTOMER ORDER INFORMATION"  ****/

      page.Graphics.DrawRectangle(x,y+247,553.5f,9, Obmevel.Drawing.PaintMode.Invert);
      page.Graphics.Brush = new SolidBrush(Color.White);
      page.Graphics.Font = new Font("arial",8,FontStyle.Bold);
      page.Graphics.DrawString(x + 210, y + 247.5f, "CUSTOMER ORDER INFORMATION", false);
      page.Graphics.Brush = new SolidBrush(Color.Black);

      // The BOL number goes in the right column, using the same underscore overlay.
      page.Graphics.DrawString(x + 301.5f, y + 31.5f, "Bill of Lading Number:________________________", false);
      page.Graphics.DrawString(x + 301.5f, y + 31.5f, "                                         " + bolNumberTextBox.Text, false);
      // Code128 barcode of the BOL number with the printed digits turned off, drawn under the
      // number at its rendered width and a fixed height of 30. If any step throws, a message box
      // appears and the page is finished without this barcode.
      try
      {
          Lesnikowski.Barcode.BaseBarcode bc = Lesnikowski.Barcode.BarcodeFactory.GetBarcode(Lesnikowski.Barcode.Symbology.Code128);
          bc.Number = this.bolNumberTextBox.Text;
          bc.ForeColor = Color.Black;
          bc.IsNumberVisible = false;

          Image barcode = bc.Render();

          page.Graphics.DrawImage(barcode, x + 301.5f, y + 45.5f, barcode.Size.Width, 30);
      }
      catch
      {
          MessageBox.Show("Cannot render bar code, invalid character");
      }

      // These right-column rules at y + 83 and y + 121.5 separate three blocks: the BOL block, the
      // carrier name/trailer/seal block, and the SCAC/Pro block.
      page.Graphics.DrawLine(x + 297, y + 83, x + 554, y + 83);

      page.Graphics.DrawLine(x + 297, y + 121.5f, x + 554, y + 121.5f);

                    /***  Draw Carrier information section ***/

                    /*****   Draw Text "CARRIER INFORMATION"  ****/

      page.Graphics.DrawRectangle(x,y+391.5f,553.5f,9, Obmevel.Drawing.PaintMode.Invert);
      page.Graphics.Brush = new SolidBrush(Color.White);
      page.Graphics.Font = new Font("arial",8,FontStyle.Bold);
      page.Graphics.DrawString(x + 229.5f, y + 391, "CARRIER INFORMATION", false);
      page.Graphics.Brush = new SolidBrush(Color.Black);



      // The column divider at x + 297 runs from the header rule down to the customer order band at
      // y + 247, splitting the left and right halves.
      page.Graphics.DrawLine(x + 297, y + 18, x + 297, y + 247);
      page.Graphics.DrawLine(x + 297, y + 189, x + 554, y + 189);


      // Pro number barcode with the same settings and height 40, placed at absolute 330, 205,
      // which is x + 303, y + 142. It ends at 245, above the y + 189 rule that heads the freight
      // terms.
      try
      {
          Lesnikowski.Barcode.BaseBarcode bc = Lesnikowski.Barcode.BarcodeFactory.GetBarcode(Lesnikowski.Barcode.Symbology.Code128);
          bc.Number = this.ProTextBox.Text;
          bc.ForeColor = Color.Black;
          bc.IsNumberVisible = false;

          Image barcode = bc.Render();

          page.Graphics.DrawImage(barcode, 330, 205, barcode.Size.Width, 40);
      }
      catch
      {
          MessageBox.Show("Cannot render bar code, invalid character");
      }

      // Rule at y + 225 separating the freight terms from the master bill line.
      page.Graphics.DrawLine(x + 297, y + 225, x + 554, y + 225);


      page.Graphics.Font = new Font("arial",8,FontStyle.Bold);
      // Carrier name drawn over its blank using the overlay pattern.
      page.Graphics.DrawString(x + 301.5f, y + 84, "CARRIER NAME:_________________________________", false);
      page.Graphics.DrawString(x + 301.5f, y + 84, "                                  " + this.CarrierComboBox.Text, false);
      page.Graphics.DrawString(x + 301.5f, y + 122.5f, "SCAC: " + this.scacTextBox.Text, false);

      page.Graphics.DrawString(x + 301.5f, y + 133.5f, "Pro number: " + this.ProTextBox.Text, false);


      page.Graphics.DrawString(x + 301.5f, y + 191, "Freight Charge Terms:", false);
      page.Graphics.DrawString(x + 301.5f, y + 210, "Prepaid_____", false);
      page.Graphics.DrawString(x + 391.5f, y + 210, "Collect_____", false);
      page.Graphics.DrawString(x + 481.5f, y + 210, "3rd Party_____", false);

      page.Graphics.Font = new Font("arial",8,FontStyle.Italic);
      page.Graphics.DrawString(x + 390, y + 191, "(Freight charges are prepaid unless", false);
      page.Graphics.DrawString(x + 301.5f, y + 200, "marked otherwise)", false);

      // Only the first checked of the three radio buttons gets an X, which the leading spaces push
      // to the end of its blank. If none is checked, no box is marked.
      if (PrepaidRadioButton.Checked)
        page.Graphics.DrawString(x + 301.5f, y + 210, "               X", false);
      else if (CollectRadioButton.Checked)
        page.Graphics.DrawString(x + 391.5f, y + 210, "              X", false);
      else if (ThirdPartyRadioButton.Checked)
        page.Graphics.DrawString(x + 481.5f, y + 210, "                 X", false);

      page.Graphics.Font = new Font("arial",8,FontStyle.Regular);

      page.Graphics.DrawString(x + 301.5f, y + 94.5f, "Trailer number: " + TrailerNumberTextBox.Text, false);
      page.Graphics.DrawString(x + 301.5f, y + 108, "Seal number(s): " + SealNumbersTextBox.Text, false);

      page.Graphics.Font = new Font("arial",8,FontStyle.Regular);
      page.Graphics.DrawString(x + 375.5f, y + 226, "Master Bill of Lading: with attached underlying", false);
      // The X at x + 327, y + 229 falls inside the 8 by 8 box drawn at x + 325 just after it.
      if (MasterBOLCheckBox.Checked)
          page.Graphics.DrawString(x + 327, y + 229, "X", false);
      page.Graphics.DrawString(x + 375.5f, y + 235, "Bills of Lading", false);
      page.Graphics.DrawRectangle(x + 325, y + 229, 8, 8);
      page.Graphics.Font = new Font("arial",6,FontStyle.Regular);
      page.Graphics.DrawString(x + 315, y + 240, "(check box)", false);
      page.Graphics.Font = new Font("arial",8,FontStyle.Regular);
      // The special instructions are drawn in a single call at y + 230, between the y + 216 rule
      // and the band at y + 247. No wrapping is applied here.
      page.Graphics.DrawString(x + 4, y+230, SpecialInstructionsTextBox.Text, false);


       page.Graphics.Font = new Font("arial",8,FontStyle.Bold);

                    /***  Draw HAZMAT table section ***/

      float	yPos = y + 270;

      // Customer order grid: 8 rules from y + 270, spaced 15.5 apart, so the last one is at y +
      // 378.5. Each row prints Y and N under the pallet/slip heading; the customer rows below
      // place their circle on one of them.
      for (int rows = 0; rows < 8; rows++)
      {
			page.Graphics.DrawLine(x,yPos,x+554,yPos);	
			page.Graphics.DrawString(x + 265, yPos+3, "Y", false);
			page.Graphics.DrawString(x + 297, yPos+3, "N", false);
			yPos	+=	15.5f;
      }
		
     page.Graphics.DrawLine(x + 153, y + 255, x + 153, y + 391.5f);
     page.Graphics.DrawLine(x + 202.5f, y + 255, x + 202.5f, y + 391.5f);
     page.Graphics.DrawLine(x + 252, y + 255, x + 252, y + 391.5f);
     // This divider between the Y and N letters starts at y + 270, below the heading row, unlike
     // the other column lines, which start at y + 255.
     page.Graphics.DrawLine(x + 283.5f, y + 270, x + 283.5f, y + 391.5f);
     page.Graphics.DrawLine(x + 315, y + 255, x + 315, y + 391.5f);

     // The inverted cell at y + 379 (115 + 264) shades the grand total row from the pallet/slip
     // column to the right edge.
     page.Graphics.DrawRectangle(x + 252.5f, y + 115+264,301.5f,12.5f, Obmevel.Drawing.PaintMode.Invert);


    /** Column 1 ***/
     page.Graphics.Font = new Font("arial",8,FontStyle.Bold);
     page.Graphics.DrawString(x + 12, y + 258, "CUSTOMER ORDER NUMBER", false);

    /**** Column 2 ***/
     page.Graphics.DrawString(x + 160, y + 258, "# PKGS", false);

    /***** Column 3 ***/
     page.Graphics.DrawString(x + 211, y + 258, "WEIGHT", false);

    /***** Column 4 ***/
     page.Graphics.DrawString(x + 256, y + 258, "PALLET/SLIP", false);

    /***** Column 5 ***/
     page.Graphics.DrawString(x + 345, y + 258, "ADDITIONAL SHIPPER INFORMATION", false);


                    /***** Grand Total  ***/

     page.Graphics.Font = new Font("arial",10,FontStyle.Bold);
     page.Graphics.DrawString(x + 8, y + 380, "GRAND TOTAL", false);


    /***** Draw Horizontal line ten rows of commodity data fill in  ***/

    yPos = y + 432;

    // Commodity grid: 10 rules at y + 432 plus 15.5 per row, absolute 495 to 634.5. Each y is
    // appended to carrierInfoLine, and the commodity loop reads rows back by commBreaks, so this
    // must run before that loop. For example, row 0 text sits at 495 + 3 = 498 and row 1 at 513.5.
    for (int rows = 0; rows < 10; rows++)
    {
      page.Graphics.DrawLine(x,yPos,x+554,yPos);
      carrierInfoLine.Add(yPos);
      yPos +=15.5f;

    }
    // Group boundaries start at y + 400 and sub-columns at y + 414. The absolute edges are 63,
    // 103, 139, 175, 232, 260, 502 and 543, which hold the commodity text at 30, 65, 105, 145,
    // 180, 240, 270, 507 and 547.
    page.Graphics.DrawLine(x + 475, y + 414, x + 554, y + 414);
    page.Graphics.DrawLine(x + 36, y + 414, x + 36, y + 558);
    page.Graphics.DrawLine(x + 76, y + 400, x + 76, y + 558);
    page.Graphics.DrawLine(x + 112, y + 414, x + 112, y + 558);
    page.Graphics.DrawLine(x + 148, y + 400, x + 148, y + 558);
    page.Graphics.DrawLine(x + 205, y + 400, x + 205, y + 558);
    page.Graphics.DrawLine(x + 233, y + 400, x + 233, y + 558);
    page.Graphics.DrawLine(x + 475, y + 400, x + 475, y + 558);
    page.Graphics.DrawLine(x + 516, y + 414, x + 516, y + 558);



    /***** Column 1 ***/
    page.Graphics.Font = new Font("arial",8,FontStyle.Bold);
    page.Graphics.DrawString(x + 7, y + 402, "HANDLING UNIT", false);

    /***** Column 2 ***/
    page.Graphics.DrawString(x + 93, y + 402, "PACKAGE", false);
			
    // Rule under the HANDLING UNIT and PACKAGE headings, spanning only those first four
    // sub-columns.
    page.Graphics.DrawLine(x, y + 414, x + 148, y + 414);
    page.Graphics.DrawString(x + 7, y + 415, "QTY", false);
    page.Graphics.DrawString(x + 43, y + 415, "TYPE", false);
    page.Graphics.DrawString(x + 82, y + 415, "QTY", false);
    page.Graphics.DrawString(x + 118, y + 415, "TYPE", false);

    /***** Column 3 ***/
    page.Graphics.DrawString(x + 158, y + 415, "WEIGHT", false);

    /***** Column 4 ***/
    page.Graphics.Font = new Font("arial",7,FontStyle.Bold);
    page.Graphics.DrawString(x + 211, y + 413, "H.M.", false);
    page.Graphics.DrawString(x + 213, y + 422, "(X)", false);

    /***** Column 5 ***/
    page.Graphics.Font = new Font("arial",9,FontStyle.Bold);
    page.Graphics.DrawString(x + 285, y + 402, "COMMODITY DESCRIPTION", false);
    page.Graphics.Font = new Font("arial",6,FontStyle.Regular);
    page.Graphics.DrawString(x + 249, y + 412, "Commodities requiring special or additional care in handling or stowing must be so", false);
    page.Graphics.DrawString(x + 265, y + 418, "marked and packaged as to ensure safe transportation with ordinary care.", false);
    page.Graphics.Font = new Font("arial",7,FontStyle.Italic);
    page.Graphics.DrawString(x + 295, y + 424, "See Section 2(e) of NMFC item 360", false);
    page.Graphics.Font = new Font("arial",9,FontStyle.Bold);
    page.Graphics.DrawString(x + 487, y + 402, "LTL ONLY", false);
    page.Graphics.Font = new Font("arial",8,FontStyle.Bold);
    page.Graphics.DrawString(x + 480, y + 414, "NMFC #", false);
    page.Graphics.DrawString(x + 520, y + 414, "CLASS", false);

                    /***** Grand Total  ***/
    page.Graphics.Font = new Font("arial",10,FontStyle.Bold);
    page.Graphics.DrawString(x + 306, y + 557, "GRAND TOTAL", false);
    
    // The inverted cells in the grand total row at y + 556 cover the two TYPE columns, the H.M.
    // column and the NMFC/CLASS span.
    page.Graphics.DrawRectangle(x + 36, y + 556, 40.5f, 15.5f, Obmevel.Drawing.PaintMode.Invert);
    page.Graphics.DrawRectangle(x + 112, y + 556, 36, 15.5f, Obmevel.Drawing.PaintMode.Invert);
    page.Graphics.DrawRectangle(x + 205, y + 556, 28, 15.5f, Obmevel.Drawing.PaintMode.Invert);
    page.Graphics.DrawRectangle(x + 475, y + 556, 79, 15.5f, Obmevel.Drawing.PaintMode.Invert);





                /**  Below table *****/

    page.Graphics.Pen = new Pen(Color.Black, 2);
    // A 2-wide pen is used for the rule at y + 573 and the COD box; it is set back to 1 before the
    // next rule.
    page.Graphics.DrawLine(x, y + 573, x + 554, y + 573);
    page.Graphics.DrawRectangle(x + 299, y + 573, 254, 36);

    page.Graphics.Font = new Font("arial",5.5f,FontStyle.Regular);
    page.Graphics.DrawString( x + 4, y + 575, "Where the rate is dependent on value, shippers are required to state specifically in writing the agreed or", false);
    page.Graphics.DrawString( x + 4, y + 583,"declared value of the property as follows:", false);
    page.Graphics.DrawString( x + 4, y + 591,"\"The agreed or declared value of the property is specifically stated by the shipper to be not exceeding.", false);
    page.Graphics.DrawString( x + 60, y + 602,"per_____________________________________________.\"", false);


    page.Graphics.Pen = new Pen(Color.Black, 1);
    page.Graphics.DrawLine(x, y + 610, x + 554, y + 610);
    page.Graphics.Font = new Font("arial",8.5f,FontStyle.Bold);
    page.Graphics.DrawString( x + 4, y + 610, "NOTE Liability Limitation for loss or damage in this shipment may be applicable. See 49 U.S.C. 14706(c)(1)(A) and (B).", false);

    page.Graphics.DrawLine(x, y + 620, x + 554, y + 620);
    page.Graphics.Font = new Font("arial",6,FontStyle.Regular);
    page.Graphics.DrawString( x + 4, y + 621,"RECEIVED, subject to individually determined rates or contracts that have been agreed upon in writing", false);
    page.Graphics.DrawString(  x + 4, y + 627, "between the carrier and shipper, if applicable, otherwise to the rates, classifications and rules that have been", false);
    page.Graphics.DrawString(  x + 4, y + 632, "established by the carrier and are available to the shipper, on request, and to all applicable state and federal", false);
    page.Graphics.DrawString(  x + 4, y + 637, "regulations.", false);

    page.Graphics.DrawLine(x, y + 651, x + 554, y + 651);
    page.Graphics.Font = new Font("arial",8,FontStyle.Bold);
    page.Graphics.DrawString( x + 4, y + 653, "SHIPPER SIGNATURE / DATE", false);
    page.Graphics.Font = new Font("arial",5,FontStyle.Regular);
    page.Graphics.DrawString(x + 4, y + 663, "This is to certify that the above named materials are properly classified,", false);
    page.Graphics.DrawString(x + 4, y + 668, "packaged, marked and labeled, and are in proper condition for", false);
    page.Graphics.DrawString(x + 4, y + 673, "transportation according to the applicable regulations", false);
    page.Graphics.DrawString(x + 4, y + 678, "of the Department of Transportation", false);
    // The signature dividers run from y + 651 to absolute 755, which equals y + 692, the frame
    // bottom.
    page.Graphics.DrawLine(x + 171, y + 651, x + 171, 755);
    page.Graphics.DrawLine(x + 360, y + 651, x + 360, 755);


    page.Graphics.Font = new Font("arial",7,FontStyle.Underline);
    page.Graphics.DrawString(x + 176, y + 651, "Trailer Loaded", false);
    page.Graphics.DrawString(x + 260, y + 651, "Freight counted", false);
    page.Graphics.Font = new Font("arial",6,FontStyle.Regular);
    page.Graphics.Pen = new Pen(Color.Black, 1);
    // These 7 by 7 boxes are only drawn; nothing in this method marks them.
    page.Graphics.DrawRectangle(x + 176, y + 660, 7, 7);
    page.Graphics.DrawString(x + 184, y + 660, "By Shipper", false);
    page.Graphics.DrawRectangle(x + 176, y + 670, 7, 7);
    page.Graphics.DrawString(x + 184, y + 670, "By Driver", false);

    page.Graphics.DrawRectangle(x + 260, y + 660, 7, 7);
    page.Graphics.DrawString(x + 268, y + 660, "By Shipper", false);
    page.Graphics.DrawRectangle(x + 260, y + 670, 7, 7);
    page.Graphics.DrawString(x + 268, y + 670, "By Driver/pallets said to contain", false);
    page.Graphics.DrawRectangle(x + 260, y + 680, 7, 7);
    page.Graphics.DrawString(x + 268, y + 680, "By Driver/Pieces", false);

    page.Graphics.Font = new Font("arial",8,FontStyle.Bold);
    page.Graphics.DrawString(x + 365, y + 653, "CARRIER SIGNATURE / PICKUP DATE", false);
    page.Graphics.Font = new Font("arial",4,FontStyle.Regular);
    page.Graphics.DrawString(x + 365, y + 663, "Carrier acknowledges receipt of packages and required placards. Carrier certifies", false);
    page.Graphics.DrawString(x + 365, y + 667, "emergency response information was made available and/or carrier has the Department", false);        
    page.Graphics.DrawString(x + 365, y + 671, "of Transportation emergency response guidebook or equivalent documentation in the vehicle.", false);
    page.Graphics.Font = new Font("arial",4,FontStyle.Italic);        
    page.Graphics.DrawString(x + 365, y + 675, "Property descibed above is received in good order, except as noted.", false);

    // Divider at x + 299 between the RECEIVED text and the payment note, limited to the band from
    // y + 620 to y + 651.
    page.Graphics.DrawLine(x + 299, y + 620, x + 299, y + 651);
    page.Graphics.Font = new Font("arial",7,FontStyle.Regular);
    page.Graphics.DrawString(x + 304, y + 621, "The carrier shall not make delivery of this shipment without payment of freight", false);
    page.Graphics.DrawString(x + 304, y + 628, "and all other lawful charges", false);

    page.Graphics.Font = new Font("arial",8,FontStyle.Bold);
    page.Graphics.DrawString(x + 304, y + 637, "______________________________________Shipper Signature", false);



    page.Graphics.Font = new Font("arial",8,FontStyle.Bold);
    page.Graphics.DrawString(x + 315, y + 575, "COD Amount: $_______________________", false);
    page.Graphics.DrawString(x + 315, y + 575, "                            " + this.CodTextBox.Text, false);
    page.Graphics.Font = new Font("arial",6,FontStyle.Bold);
    page.Graphics.DrawString(x + 320, y + 585, "Fee Terms:             Collect:                 Prepaid:", false);
    page.Graphics.DrawString(x + 330, y + 595, "Customer check acceptable:", false);
    page.Graphics.Pen = new Pen(Color.Black, 1);
    page.Graphics.DrawRectangle(x + 400, y + 585, 6, 6);
    // An X is drawn only when the radio button is both checked and enabled, so a checked but
    // disabled option leaves its box empty.
    if (this.CODFeeTermsCollectRadioButton.Checked == true && this.CODFeeTermsCollectRadioButton.Enabled == true)
        page.Graphics.DrawString(x + 401, y + 585, "X", false);
    page.Graphics.DrawRectangle(x + 452, y + 585, 6, 6);
    if (this.CODFeeTermsPrepaidRadioButton.Checked == true && this.CODFeeTermsPrepaidRadioButton.Enabled == true)
        page.Graphics.DrawString(x + 453, y + 585, "X", false);
    page.Graphics.DrawRectangle(x + 415, y + 595, 6, 6);
    if (this.CustomerCheckOKCheckBox.Checked == true)
        page.Graphics.DrawString(x + 416, y + 595, "X", false);






    // This 15-wide pen stays set for everything after it. The pallet/slip ellipses below switch to
    // a 1-wide pen for each ellipse and restore 15 afterwards.
    page.Graphics.Pen = new Pen(Color.Black, 15);
    // Both emergency lines use absolute coordinates inside the strip below the frame, with
    // ERNumberTextBox text appended after CALL.
    page.Graphics.DrawString(170, 759, "FOR CHEMICAL EMERGENCY SPILL, LEAK, FIRE, EXPOSURE OR ACCIDENT", false);
    page.Graphics.DrawString(170, 770, "CALL " + ERNumberTextBox.Text, false);


    // Tahoma 9 is the font for the customer and commodity rows until a commodity page break
    // switches to Arial 8 bold.
    page.Graphics.Font = new Font("tahoma", 9);


    //***** Start Coding Insert Customer Order information

    int commBreaks = 0;

    // Customer rows start on the first grid rule at y + 270 = 333 and move down 15.5 per entry.
    // They run from index to the end of the list, without using commBreaks or carrierInfoLine.
    yPos = y + 270;
    for (int rows = index; rows < ListOfCustomerOrderInfo.Count; rows++)
    {
        // Each entry is cast to VicsCustOrderInfo, so any other type in the list throws
        // InvalidCastException.
        VicsCustOrderInfo vcoi = (VicsCustOrderInfo)ListOfCustomerOrderInfo[rows];

        //Data row
        page.Graphics.DrawString(x + 5, yPos, vcoi.OrderNumber, false);
        page.Graphics.DrawString(x + 160, yPos, vcoi.NumOfPackage.ToString(), false);
        page.Graphics.DrawString(x + 211, yPos, vcoi.Weight.ToString(), false);
        // When PalletSlip is true, the ellipse at x + 263 circles the Y at x + 265; otherwise the
        // one at x + 295 circles the N at x + 297.
        if (vcoi.PalletSlip == true)
        {
            page.Graphics.Pen = new Pen(Color.Black, 1);
            page.Graphics.DrawEllipse(x + 263, yPos + 2, 10, 10);
            page.Graphics.Pen = new Pen(Color.Black, 15);
        }
        else
        {
            page.Graphics.Pen = new Pen(Color.Black, 1);
            page.Graphics.DrawEllipse(x + 295, yPos + 2, 10, 10);
            page.Graphics.Pen = new Pen(Color.Black, 15);
        }
        page.Graphics.DrawString(x + 320, yPos, vcoi.Additional, false);

        yPos +=15.5f;
    }
    //*****  End Coding Insert Customer Order information





    for (int rows = index; rows < ListOfCommodities.Count; rows++)

    {

        VicsBolCommodity	vfi = (VicsBolCommodity) ListOfCommodities[rows];


        // int.Parse and float.Parse use the current culture and throw FormatException on
        // non-numeric text such as 12 lbs. Such an exception stops the layout partway through the
        // commodity list.
        PcTotal += int.Parse(vfi.Quantity);
        WeightTotal += float.Parse(vfi.Weight);

        // The row comes from carrierInfoLine by commBreaks; the extra 3 drops the text just below
        // the rule.
        yPos = (float) carrierInfoLine[commBreaks] + 3;

        // Trace from 30: quantity at 30, type at 65, package quantity at 105, package type at 145,
        // weight at 180 and the hazmat X at 240. The final +30 brings xPos to 270, the start of
        // the description column.
        page.Graphics.DrawString(xPos, yPos, vfi.Quantity, false);
        xPos += 35;
        page.Graphics.DrawString(xPos, yPos, vfi.Type, false);
        xPos += 40;
        page.Graphics.DrawString(xPos, yPos, vfi.PackageQuantity, false);
        xPos += 40;
        page.Graphics.DrawString(xPos, yPos, vfi.PackageType, false);
        xPos += 35;
        page.Graphics.DrawString(xPos, yPos, vfi.Weight + " Lbs", false);
        xPos += 60;
        if (vfi.Hazmat == true)
            page.Graphics.DrawString(xPos, yPos, "X", false);
        // NMFC and class use fixed positions at x + 480 and x + 520 rather than xPos.
        page.Graphics.DrawString(x + 480, yPos, vfi.NMFC, false);
        page.Graphics.DrawString(x + 520, yPos, vfi.Class, false);
        xPos += 30;

        // Split with no arguments splits on whitespace. Consecutive spaces yield empty words,
        // which still add the 5-unit gap.
        strArray = vfi.Commodity.Split();
        float spaceX = 0;
        // spaceX holds where the line would end if the current word were added to it.
        spaceX = xPos;

        for (int ndx = 0; ndx < strArray.Length; ndx++)
        {

            // The width is measured in the current font, truncated to an int, and 5 is added as
            // the gap after the word.
            float strLen = page.Graphics.StringWidth(strArray[ndx].ToString());
            spaceX +=  (int)strLen + 5;
            // A new row starts when the projected end passes 500, just before the NMFC column at
            // 502, or when a word opens a parenthesis without closing it. Example with widths 100,
            // 80 and 60 from 270: 375 fits, then 460 fits, then 525 wraps, and the third word is
            // drawn at 270.
            if(spaceX > 500 || (strArray[ndx].StartsWith("(") && !strArray[ndx].EndsWith(")")))
            {
                // A page break happens only from row 7 onward, and only when more words follow. An
                // overflowing last word just moves to the next row, so commBreaks can reach 8 or 9
                // here.
                if(commBreaks >= 7 && strArray.Length > (ndx + 1))
                {
                    // The current page gets RotateAxes and Flush before a new page is added. The
                    // new page receives only a brush and font, and commBreaks 0 places text at
                    // carrierInfoLine[0] height.
                    noOfPages++;
                    page.Graphics.Font = new Font("tahoma", 10, FontStyle.Bold);
                    page.Graphics.RotateAxes(0, 0, 90);
                    page.Graphics.Flush();
                    page = doc.Pages.AddPage();

                
                    page.Graphics.Brush = new SolidBrush(Color.Black);
                    page.Graphics.Font = new Font("arial",8,FontStyle.Bold);		
                    yPos = x1;
                    xPos = y1;
                    commBreaks = 0;
                }
                else
                {
                    commBreaks++;
                }
    					
                // The wrapped word starts the new row at 270, and xPos and spaceX move past it for
                // the next word.
                xPos = 270;
                yPos = (float) carrierInfoLine[commBreaks] + 3;

                page.Graphics.DrawString(xPos, yPos, strArray[ndx].ToString(), false);
                xPos +=  (int)strLen + 5;
                spaceX = xPos;
            }
            else
            {
                // No wrap: the word goes on the current row at xPos, and xPos advances by its
                // width plus 5.
                yPos = (float) carrierInfoLine[commBreaks] + 3;

                page.Graphics.DrawString(xPos, yPos, strArray[ndx].ToString(), false);
                xPos +=  (int)strLen + 5;
                spaceX = xPos;
            }



        }

        // After the description, xPos returns to the first commodity column for the next entry.
        yPos = (float) carrierInfoLine[commBreaks] + 3;
        xPos = 30;

        // After each commodity, a page is added if the counter is at 7 or more and another
        // commodity remains; otherwise the next commodity starts one row lower. With one-line
        // descriptions from row 0, the first page holds eight commodities, rows 0 to 7.
        if (commBreaks >= 7 && ListOfCommodities.Count > (rows + 1))
        {
            noOfPages++;
            page.Graphics.RotateAxes(0, 0, 90);
            page.Graphics.Flush();
            page = doc.Pages.AddPage();

            page.Graphics.Brush = new SolidBrush(Color.Black);
            page.Graphics.Font = new Font("arial",8,FontStyle.Bold);		
            yPos = x1;
            xPos = y1;
            commBreaks = 0;
        }
        else
        {
            commBreaks++;
        }


    }
    page.Graphics.Font = new Font("arial",9,FontStyle.Regular);





    // The last page gets the same RotateAxes and Flush as the pages closed inside the loop.
    page.Graphics.RotateAxes(0, 0, 90);




    page.Graphics.Flush();

    // The returned count is 1 plus one for each AddPage call made by the commodity loop.
    return noOfPages;
}
	}
}
