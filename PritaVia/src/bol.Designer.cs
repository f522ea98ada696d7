using System;
namespace PritaVia
{
	public partial class bol : System.Windows.Forms.Form
	{
		private int GetNumberOfPDFPages()
		{
			int MaxStringLength = 7;

			int numOfPages = 1;
			numOfPage = 1;
			index = 0;
			WeightTotal = 0;
			PcTotal = 0;
			string date=null;
			
			float x = 5, x4;
			float y = 605, y2 = 785, y3 = 100, y4, y5, y6, y7, y8;
			int c = 0;
			string[] s = null;
			float yy = 300;
			float yy2 = 10;

			try
			{
				x = 5;
				y = 605;
				y2 = 785;
				y3 = 100;
				x4 = x + 5;
				y4 = 580;
				y5 = 30;
				y6 = 400;
				y7 = 170;
				c = 0;
				s = null;
				yy = 300;
				yy2 = 10;

				#region Create PDF Object
				Obmevel.PDF.Document doc = new Obmevel.PDF.Document();
				doc.Options.Compress = true;
				doc.Options.Encode = true;
				Obmevel.PDF.Page page = doc.Pages.AddPage();
				page.Graphics.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
				page.Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.Black,1);
				page.Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);
				#endregion

				try
				{
					if (ProTextBox.Text != null && ProTextBox.Text != "")
					{
					}
				}
				catch
				{
					try
					{
						MessageDialog msg1 = new MessageDialog();
						msg1.OK();
						msg1.MSG = "Cannot render bar code, invalid character!";
						msg1.EXCLAMATION();
						msg1.ShowDialog();
						msg1.Dispose();
					}
					catch
					{
						System.Windows.Forms.MessageBox.Show("Cannot render bar code, invalid character!");
					}
				}

				page.Graphics.DrawString(520, 10, "Page " + pageIndex.ToString() + " of " + numOfPage.ToString());
				date = bolDateTimePicker.Value.Month.ToString() + "/" + bolDateTimePicker.Value.Day.ToString() + "/" + bolDateTimePicker.Value.Year.ToString();
				page.Graphics.DrawString(x + 5, 10, date);



				if (!(morePage))
				{
					#region MAIN PAGE
					#region Draw Page Lines
					page.Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.Gray, 1);
					page.Graphics.DrawLine(x, 5, y, 5);
					page.Graphics.DrawLine(x, 5, 5, y2);
					page.Graphics.DrawLine(5, y2, y, y2);
					page.Graphics.DrawLine(y, 5, y, y2);

					page.Graphics.DrawLine(x, y5, y, y5);
					page.Graphics.DrawLine(x, y3, y, y3);
					page.Graphics.DrawLine(x, y7 + 60, y, y7 + 60);
					page.Graphics.DrawLine((y - x) / 2, y5, (y - x) / 2, 100);

					page.Graphics.DrawLine(y6, y3, y6, y7);
					page.Graphics.DrawLine(x, y7, y, y7);
					page.Graphics.DrawLine(x, y7 + 40, y, y7 + 40);
					page.Graphics.DrawLine(((y - x) / 2) - 40, y3, ((y - x) / 2) - 40, y7);
					#endregion

					#region Draw Page Title

					page.Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);
					page.Graphics.DrawString(((y - x - page.Graphics.StringWidth("BILL OF LADING")) / 2), 15, "BILL OF LADING");
					page.Graphics.FillRectangle(x4, y5, 85, 15);
					page.Graphics.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
					page.Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.White, 10);
					page.Graphics.DrawString(x4, y5, "SHIP FROM:");
					page.Graphics.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					page.Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.Black, 10);
					yy = y5 + 10;
					page.Graphics.DrawString(x4, yy + 12, "Name: " + ShipNameTextBox.Text);
					page.Graphics.DrawString(x4, yy + 24, "Address: " + ShipAddressTextBox.Text);
					page.Graphics.DrawString(x4, yy + 36, "City/State/Zip: " + ShipCityStateZipTextBox.Text);
					page.Graphics.DrawString(x4, yy + 48, "Phone#: " + this.ShipperPhoneTextBox.Text);

					page.Graphics.FillRectangle(((y - x) / 2) + 5, y5, 65, 15);
					page.Graphics.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
					page.Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.White, 10);
					page.Graphics.DrawString(((y - x) / 2) + 5, y5, "SHIP TO:");
					page.Graphics.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					page.Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.Black, 10);
					page.Graphics.DrawString(((y - x) / 2) + 5, yy + 12, "Name: " + ConsNameTextBox.Text);
					page.Graphics.DrawString(((y - x) / 2) + 5, yy + 24, "Address: " + ConsAddressTextBox.Text);
					page.Graphics.DrawString(((y - x) / 2) + 5, yy + 36, "City/State/Zip: " + ConsCityStateZipTextBox.Text);
					page.Graphics.DrawString(((y - x) / 2) + 5, yy + 48, "Phone#: " + this.ConsPhoneTextBox.Text);

					page.Graphics.FillRectangle(x4, y3, 158, 15);
					page.Graphics.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
					page.Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.White, 10);
					page.Graphics.DrawString(x4, y3, "THIRD PARTY BILLING:");
					page.Graphics.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					page.Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.Black, 10);
					y8 = y3 + 10;
					page.Graphics.DrawString(x4, y8 + 12, "Name: " + ThirdPartyBillingNameTextBox.Text);
					page.Graphics.DrawString(x4, y8 + 24, "Address: " + ThirdPartyBillingAddressTextBox.Text);
					page.Graphics.DrawString(x4, y8 + 36, "City/State/Zip: " + ThirdPartyBillingCityTextBox.Text);
					page.Graphics.DrawString(x4, y8 + 48, "Phone#: " + this.ThirdPartyPhoneTextBox.Text);

					int in4 = 15;
					page.Graphics.DrawString(y6 + 5, y3 + 1, "Pro#: " + this.ProTextBox.Text);
					page.Graphics.DrawString(y6 + 5, y3 + in4, "Carrier: " + this.CarrierComboBox.Text);
					page.Graphics.DrawString(y6 + 5, y3 + (in4 * 2), "Bill of Lading#: " + this.bolNumberTextBox.Text);
					page.Graphics.DrawString(y6 + 5, y3 + (in4 * 3), "SCAC: " + this.scacTextBox.Text);
					page.Graphics.DrawString(y6 + 5, y3 + (in4 * 4), "PO#: " + this.POTextBox.Text);

					page.Graphics.Font = new System.Drawing.Font("arial", 8, System.Drawing.FontStyle.Bold);
					if (PrepaidRadioButton.Checked)
						page.Graphics.DrawString(((y - x) / 2) - 35, y3, "FREIGHT CHARGES: PREPAID");
					if (CollectRadioButton.Checked)
						page.Graphics.DrawString(((y - x) / 2) - 35, y3, "FREIGHT CHARGES: COLLECT");
					if (ThirdPartyRadioButton.Checked)
						page.Graphics.DrawString(((y - x) / 2) - 35, y3, "FREIGHT CHARGES: 3RD PARTY");
					page.Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);

					if (CodTextBox.Text != null)
						if (CodTextBox.Text != "")
						{
							page.Graphics.DrawString(((y - x) / 2) - 35, y3 + 20, "COD Amount: $ " + CodTextBox.Text);
							page.Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.Red, 2);
							page.Graphics.DrawRectangle(((y - x) / 2) - 38, y3 + 15, page.Graphics.StringWidth("COD Amount: $" + CodTextBox.Text) + 8, 20);
						}

					#endregion

					#region Special instruction section
					page.Graphics.DrawString(x4, y7 + 5, "SPECIAL INSTRUCTIONS:");
					page.Graphics.DrawString(x4, y7 + 15, this.SpecialInstructionsTextBox.Text);
					#region Commodity HEADER LINE

					yy2 = x4;
					yy = y7 + 45;
					page.Graphics.DrawString(yy2, yy, "TYPE");
					yy2 += 90;
					page.Graphics.DrawString(yy2, yy, "QUANTITY");
					yy2 += 78;
					page.Graphics.DrawString(yy2, yy, "HM");
					yy2 += 20;
					page.Graphics.DrawString(yy2, yy, "WEIGHT");
					yy2 += 55;
					page.Graphics.DrawString(yy2, yy, "DESCRIPTION");

					yy += 20;
					yy2 = 10;
					#endregion


					#endregion
					#region Emergency Response Number

					page.Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.Gray, 1);
					page.Graphics.DrawLine(x, y4, y, y4);
					page.Graphics.Font = new System.Drawing.Font("arial", 15, System.Drawing.FontStyle.Bold);
					page.Graphics.DrawString((y - x - page.Graphics.StringWidth("EMERGENCY RESPONSE NUMBER: " + ERNumberTextBox.Text)) / 2, y4 + 5, "EMERGENCY RESPONSE NUMBER: " + ERNumberTextBox.Text);
					page.Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);
					page.Graphics.DrawLine(x, y4 + 25, y, y4 + 25);
					page.Graphics.DrawLine(x, y4 + 40, y, y4 + 40);
					#endregion
					#region Liability Limitation for loss and damage
					page.Graphics.DrawString(10, y4 + 115, "SHIPPER SIGNATURE/DATE:");
					page.Graphics.DrawString(450, y4 + 135, "DRIVER SIGNATURE:");
					page.Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);
					string noteString = "NOTE  Liability Limitation for loss or damage in this shipment may be applicable.  See 49 U.S.C. 14706(c)(1)(A) and (B).";
					page.Graphics.DrawString((y - x - page.Graphics.StringWidth(noteString)) / 2, y4 + 27, noteString);
					page.Graphics.Font = new System.Drawing.Font("arial", 7, System.Drawing.FontStyle.Bold);
					page.Graphics.DrawString(10, y4 + 50, "This is to certify that the above-named materials");
					page.Graphics.DrawString(10, y4 + 60, "are properly classified, described, packaged, ");
					page.Graphics.DrawString(10, y4 + 70, "marked and labeled, and are in proper condition");
					page.Graphics.DrawString(10, y4 + 80, "for transportation according to the applicable");
					page.Graphics.DrawString(10, y4 + 90, "regulations of the Department of Transportation.");
					page.Graphics.DrawString(200, y4 + 50, "RECEIVED, subject to individually determined rates");
					page.Graphics.DrawString(200, y4 + 60, "or contracts that have been agreed upon in writing between the");
					page.Graphics.DrawString(200, y4 + 70, "carrier and shipper, if applicable, otherwise to the rates,");
					page.Graphics.DrawString(200, y4 + 80, "classifications and rules that have been established by the");
					page.Graphics.DrawString(200, y4 + 90, "carrier and are available to the shipper, on request, and to all");
					page.Graphics.DrawString(200, y4 + 100, "applicable state and federal regulations.");
					page.Graphics.DrawString(420, y4 + 50, "Where the rate is dependent on value, shippers");
					page.Graphics.DrawString(420, y4 + 60, "are required to state specifically in writing");
					page.Graphics.DrawString(420, y4 + 70, "the agreed or declared value of the property as");
					page.Graphics.DrawString(420, y4 + 80, "follows: “The agreed or declared value of the");
					page.Graphics.DrawString(420, y4 + 90, "property is specifically stated");
					page.Graphics.DrawString(420, y4 + 100, "by the shipper to be not exceeding:");
					page.Graphics.DrawString(420, y4 + 120, "__________________ per ___________________.”");

					page.Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);
					page.Graphics.DrawString(425, y4 + 116, this.DeclaredValueTextBox.Text);
					page.Graphics.DrawString(510, y4 + 116, this.PerTextBox.Text);

					page.Graphics.DrawLine(x, y4 + 110, 415, y4 + 110);
					page.Graphics.DrawLine(415, y4 + 40, 415, y4 + 130);
					page.Graphics.DrawLine(415, y4 + 130, y, y4 + 130);

					page.Graphics.DrawLine(196, y4 + 40, 196, y4 + 110);
					page.Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);
					page.Graphics.DrawString(y - 100, y2 - 20, "www.shipping-docs.example");
					#endregion
					#endregion
				}
				else if (morePage)
				{
					#region MORE PAGE
					page.Graphics.DrawLine(x - 1, 5, 821, 5);
					page.Graphics.DrawLine(x, 5, 5, 1075);
					page.Graphics.DrawLine(x - 1, 1075, 821, 1075);
					page.Graphics.DrawLine(820, 5, 820, 1075);
					page.Graphics.Font = new System.Drawing.Font("arial", 15, System.Drawing.FontStyle.Bold);
					page.Graphics.DrawString(230, 20, "SUPPLEMENT TO THE BILL OF LADING");
					page.Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);
					page.Graphics.DrawString(x4, 60, "Bill of Lading#:");
					page.Graphics.DrawString(115, 60, bolNumberTextBox.Text);

					yy2 = x4;
					yy = 100;
					page.Graphics.DrawString(yy2, yy, "TYPE");
					yy2 += 90;
					page.Graphics.DrawString(yy2, yy, "QUANTITY");
					yy2 += 78;
					page.Graphics.DrawString(yy2, yy, "HM");
					yy2 += 20;
					page.Graphics.DrawString(yy2, yy, "WEIGHT");
					yy2 += 55;
					page.Graphics.DrawString(yy2, yy, "DESCRIPTION");

					yy += 20;
					yy2 = 10;
					page.Graphics.DrawLine(x - 1, 95, 820, 95);
					page.Graphics.DrawLine(x - 1, 120, 820, 120);
					#endregion
				}

				int pageCount = 0;
				for (int running = index; running < ListOfCommodities.Count; running++)
				{
					page.Graphics.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
					page.Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.Gray, 1);
					page.Graphics.Font = new System.Drawing.Font("tahoma", 8, System.Drawing.FontStyle.Bold);
					BolCommodity bVar = (BolCommodity)ListOfCommodities[running];
					PcTotal += System.Int32.Parse(bVar.Quantity);
					WeightTotal += System.Single.Parse(bVar.Weight);

					page.Graphics.DrawString(yy2, yy, bVar.Type);
					yy2 += 90;
					page.Graphics.DrawString(yy2, yy, bVar.Quantity);
					yy2 += 84;
					if (bVar.Hazmat)
						page.Graphics.DrawString(yy2, yy, "X");
					yy2 += 15;
					page.Graphics.DrawString(yy2, yy, bVar.Weight + " lbs");

					yy2 += 55;


					s = bVar.Commodity.Split(new char[0]);
					float newXpos = yy2;
					for (int runningWord = 0; runningWord < s.Length; runningWord++)
					{
						float xTempLength = page.Graphics.StringWidth(s[runningWord].ToString());
						newXpos += (int)xTempLength + 5;
						if (newXpos > y4 || (s[runningWord].StartsWith("(") && !s[runningWord].EndsWith(")")))
						{
							if (c == MaxStringLength && s.Length > (runningWord + 1) && ListOfCommodities.Count > (running + 1))
							{
								page.Graphics.Font = new System.Drawing.Font("tahoma", 10, System.Drawing.FontStyle.Bold);
								page.Graphics.RotateAxes(0, 0, 90);
								page.Graphics.Flush();
								page = doc.Pages.AddPage();
								numOfPages++;
								page.Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.Gray, 1);
								page.Graphics.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
								page.Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
								page.Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);
								page.Graphics.DrawString(520, 10, "Page " + pageIndex.ToString() + " of " + numOfPage.ToString());
								date = bolDateTimePicker.Value.Month.ToString() + "/" + bolDateTimePicker.Value.Day.ToString() + "/" + bolDateTimePicker.Value.Year.ToString();
								page.Graphics.DrawString(x + 5, 10, date);
								page.Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);
								page.Graphics.DrawString((y - x - page.Graphics.StringWidth("SUPPLEMENT TO THE BILL OF LADING")) / 2, 15, "SUPPLEMENT TO THE BILL OF LADING");
								page.Graphics.DrawLine(x, 5, y, 5);
								page.Graphics.DrawLine(x, 5, 5, y2);
								page.Graphics.DrawLine(5, y2, y, y2);
								page.Graphics.DrawLine(y, 5, y, y2);

								page.Graphics.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
								page.Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);
								page.Graphics.Font = new System.Drawing.Font("arial", 8, System.Drawing.FontStyle.Bold);
								yy = 498;
								yy2 = 30;
								pageCount = 0;
								c = 0;
							}
							else
								pageCount++;
							yy2 = 254;
							yy += 15;
							page.Graphics.DrawString(yy2, yy, s[runningWord].ToString());
							yy2 += (int)xTempLength + 5;
							newXpos = yy2;
						}
						else
						{
							page.Graphics.DrawString(yy2, yy, s[runningWord].ToString());
							yy2 += (int)xTempLength + 5;
							newXpos = yy2;
						}
					}
					page.Graphics.DrawLine(98, y7 + 60, 98, yy + 15);
					page.Graphics.DrawLine(178, y7 + 60, 178, yy + 15);
					page.Graphics.DrawLine(195, y7 + 60, 195, yy + 15);
					page.Graphics.DrawLine(250, y7 + 60, 250, yy + 15);
					page.Graphics.DrawLine(x, yy + 15, y, yy + 15);
					yy += 20;
 
					yy2 = 10;
					c++;
					if (c == MaxStringLength && ListOfCommodities.Count > (running + 1))
					{
						page.Graphics.Font = new System.Drawing.Font("tahoma", 10, System.Drawing.FontStyle.Bold);
						page.Graphics.RotateAxes(0, 0, 90);
						page.Graphics.Flush();
						page = doc.Pages.AddPage();
						numOfPages++;
						page.Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.Gray, 1);
						page.Graphics.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
						page.Graphics.Pen = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
						page.Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);
						page.Graphics.DrawString(520, 10, "Page " + pageIndex.ToString() + " of " + numOfPage.ToString());
						date = bolDateTimePicker.Value.Month.ToString() + "/" + bolDateTimePicker.Value.Day.ToString() + "/" + bolDateTimePicker.Value.Year.ToString();
						page.Graphics.DrawString(x + 5, 10, date);
						page.Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);
						page.Graphics.DrawString((y - x - page.Graphics.StringWidth("SUPPLEMENT TO THE BILL OF LADING")) / 2, 15, "SUPPLEMENT TO THE BILL OF LADING");
						page.Graphics.DrawLine(x, 5, y, 5);
						page.Graphics.DrawLine(x, 5, 5, y2);
						page.Graphics.DrawLine(5, y2, y, y2);
						page.Graphics.DrawLine(y, 5, y, y2);

						page.Graphics.Brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
						page.Graphics.Font = new System.Drawing.Font("arial", 10, System.Drawing.FontStyle.Bold);
						page.Graphics.Font = new System.Drawing.Font("arial", 8, System.Drawing.FontStyle.Bold);
						yy = 498;
						yy2 = 30;
						pageCount = 0;
						c = 0;
					}
					else
						pageCount++;

					if (c == MaxCommodities)
					{
						numOfCommoditiesLeftToPrint = ListOfCommodities.Count - (running + 1);
						index = running + 1;
						break;
					}
					else
					{
						numOfCommoditiesLeftToPrint = ListOfCommodities.Count - (running + 1);
					}
	
				}
				if (numOfCommoditiesLeftToPrint <= 0)
				{
					page.Graphics.DrawString(x + 45, y2 + 15, "TOTAL QUANTITY:");
					page.Graphics.DrawString(x + 45, y2 + 35, PcTotal.ToString());
					page.Graphics.DrawString(x + 305, y2 + 15, "TOTAL WEIGHT:");
					page.Graphics.DrawString(x + 305, y2 + 35, WeightTotal.ToString() + " lbs");
				}
				page.Graphics.RotateAxes(0, 0, 90);
				page.Graphics.Flush();
			}
			catch
			{
				numOfPages = 0;
			}
			return numOfPages;
		}

	}
}
