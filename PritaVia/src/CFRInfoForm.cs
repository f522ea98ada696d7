/*
 * Holds the state of a Windows Forms window with radio buttons, text boxes, a scroll bar, picture
 * boxes with image lists and custom buttons, and prepares that state in the constructor. The
 * constructor runs InitializeComponent first, then creates each list empty, records the client
 * area and fills six regulation note strings. Dispose releases the component container before
 * handing off to the base form.
 */
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using KeyB;
namespace PritaVia{
	public partial class CFRInfoForm : System.Windows.Forms.Form{
		private System.Collections.ArrayList HighlightsArray;
		private System.Windows.Forms.Label xOfyLabel;
		private string ProperName;
		private SelectedHM hm;
		private int  Y;
		/// <summary>
		/// Rectangle is a value type, so this holds a copy of the client area taken once in the
		/// constructor; it does not follow the window if it is resized later.
		/// </summary>
		private System.Drawing.Rectangle rect;
		private System.Drawing.Rectangle TipRect;
		private float x;
		private float y;
		private int index;
		private int numOfEntries;
		private System.Drawing.Font font;
		private int HighlightIndex;
		private int IndexOfShippingNamesArray;
		private bool IsTipDrawn;
		private string PartOrder;
		private string ShipName;
		private System.Collections.ArrayList CFRArray;
		private System.Collections.ArrayList orderList;
		private System.Collections.ArrayList ShippingName;
		private System.Collections.ArrayList ListOfShippingNames;
		private string HilightedPart;
		private System.Windows.Forms.RadioButton ShippingPaperRadioButton;
		private System.Windows.Forms.RadioButton MarkingRadioButton;
		private System.Windows.Forms.RadioButton LabelingRadioButton;
		private System.Windows.Forms.VScrollBar LabelingvScrollBar;
		private System.Windows.Forms.TextBox CFRTextBox;
		private string CFRFileName;
		private int g_NumOfLabelsAccross;
		private int LabelXPos;
		private System.Drawing.Point g_PNextLablePos;
		private bool isIDFirstPos;
		private bool isTechNameLast;
		private bool isRQFirstPos;
		private bool isSubNameLast;
		private bool isTypeFirstPos;
		private bool isNumberFirst;
		/// <summary>
		/// Six note strings, each set in the constructor to a sentence that begins with its 49 CFR
		/// section number.
		/// </summary>
		private string _172_313_b;
		private string _172_400a_a_1;
		private string _172_402_g_1;
		private string _172_315_a;
		private string _172_312_a;
		private string _172_430_b;
		private System.Drawing.Rectangle IDRect;
		private int g_i;
		private System.Collections.ArrayList g_LabelPosList;
		private System.Drawing.Point SelectedRect;
		private System.Windows.Forms.PictureBox placard_1;
		private System.Windows.Forms.PictureBox placard_2;
		private System.Windows.Forms.PictureBox placard_3;
		private System.Windows.Forms.PictureBox placard_4;
		private System.Windows.Forms.PictureBox placard_5;
		private System.Windows.Forms.ImageList PlacardImageList_1;
		private System.Windows.Forms.ImageList PlacardImageList_2;
		private System.Windows.Forms.ImageList PlacardImageList_3;
		private System.Windows.Forms.ImageList PlacardImageList_4;
		private System.Windows.Forms.ImageList PlacardImageList_5;
		/// <summary>
		/// Container for components that InitializeComponent may create; it can stay null, which is
		/// why Dispose checks it first.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private int PlacardPosIndex_1;
		private int PlacardPosIndex_2;
		private int PlacardPosIndex_3;
		private int PlacardPosIndex_4;
		private int PlacardPosIndex_5;
		private int PlacardPosIndex_6;
		private int PlacardPosIndex_7;
		private int PlacardPosIndex_8;
		private System.Windows.Forms.PictureBox placard_6;
		private System.Windows.Forms.PictureBox placard_7;
		private System.Windows.Forms.PictureBox placard_8;
		private System.Windows.Forms.ImageList PlacardImageList_6;
		private System.Windows.Forms.ImageList PlacardImageList_7;
		private System.Windows.Forms.ImageList PlacardImageList_8;
		private System.Windows.Forms.TextBox labelMsgTextBox;
		private EZ_BUTTON.EZBUTTON NextButton;
		private EZ_BUTTON.EZBUTTON PreviousButton;
		private EZ_BUTTON.EZBUTTON NextHighlightButton;
		private EZ_BUTTON.EZBUTTON ResetButton;
		private EZ_BUTTON.EZBUTTON ShowButton;
		private EZButton.button GLOSSARY_;
		private System.Windows.Forms.Panel panel1;

		/// <summary>
		/// Order matters here: the controls exist only after InitializeComponent, and
		/// ClientRectangle is read after that call so it reflects any size the call sets.
		/// </summary>
		public CFRInfoForm(){
			InitializeComponent();

			// Each list starts empty rather than null, so a Count or Add on any of them works
			// straight after construction.
			HighlightsArray = new System.Collections.ArrayList();
			CFRArray = new System.Collections.ArrayList();
			orderList = new System.Collections.ArrayList();
			ShippingName = new System.Collections.ArrayList();
			ListOfShippingNames = new System.Collections.ArrayList();
			g_LabelPosList = new System.Collections.ArrayList();
			// The description wraps at the width of the window (DrawPart).
			rect = this.ClientRectangle;

			// Regulation notes shown with the labels.
			_172_312_a = "49 CFR 172.312(a): a non-bulk combination packaging of liquids is packed closures up and marked with orientation arrows, pointing up, on two opposite sides.";
			_172_313_b = "49 CFR 172.313(b): a non-bulk plastic outer packaging of a Division 6.1 material is marked POISON by embossing or another durable means, near its closure.";
			_172_315_a = "49 CFR 172.315(a): a package of a limited quantity shows the limited quantity mark, a square-on-point with black top and bottom and a white centre.";
			_172_400a_a_1 = "49 CFR 172.400a(a)(1): a cylinder of a Division 2.1, 2.2 or 2.3 gas that is not overpacked and is marked as CGA C-7 Appendix A describes needs no label.";
			_172_402_g_1 = "49 CFR 172.402(g)(1): a cylinder of gas may carry its labels on the shoulder, or on a tag, where they can be seen.";
			_172_430_b = "49 CFR 172.430(b): the background of the POISON label is white.";
		}

		/// <summary>
		/// Components are released only when disposing is true, that is on an explicit Dispose
		/// rather than from the finalizer, where managed objects may already be collected; the base
		/// call comes last so the form's own resources are freed after its parts.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
