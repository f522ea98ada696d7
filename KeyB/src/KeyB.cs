/*
 * Implements an on-screen keyboard as a user control: one picture box shows a keyboard bitmap, and
 * fixed pixel rectangles map points on it to keys. A mouse press inside a rectangle types that key
 * into whichever window receives input. Most keys try SendKeys first and fall back to the Win32
 * keybd_event call if it throws, while Space and Backspace go straight to keybd_event. Mouse
 * movement swaps the picture for an embedded hover bitmap of the key under the pointer, or for the
 * plain keyboard bitmap anywhere else. The control's window is created with the WS_EX_NOACTIVATE
 * extended style. The typing and the hover images both use the same rectangle fields, so moving a
 * key means changing one rectangle and its matching bitmaps.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices; 

namespace KeyB
{
	/// <summary>
	/// The control and its picture box are both 896 by 264 pixels, matching the bitmap. The picture
	/// box leaves SizeMode at its default, so the image is drawn unscaled at the top left. The hit
	/// rectangles are fixed pixel values and do not follow a resize.
	/// </summary>
	public class KeyB : System.Windows.Forms.UserControl
	{
		public const int WM_TYPE_KEY = 0x4F20;
		
		const int GWL_EXSTYLE = -20;
		/// <summary>
		/// The CreateParams override ORs this extended style in. Windows does not make a window
		/// with this style the foreground window when the user clicks it.
		/// </summary>
		const int WS_EX_NOACTIVATE = 0x08000000;
		const int SW_SHOWNOACTIVATE = 4;
		const int WM_MOUSEACTIVATE = 0x0021;
		const int MA_NOACTIVATE = 0x0003;
		
		/// <summary>
		/// Releases the key named in the same keybd_event call, e.g. Shift in the @ fallback.
		/// </summary>
		const int KEYEVENTF_KEYUP = 0x0002;
		
		/// <summary>
		/// ExactSpelling binds to the export named exactly keybd_event, with no A or W suffix
		/// lookup. This native entry point stays private, and callers in this class go through the
		/// public wrapper below.
		/// </summary>
		[DllImport("user32", EntryPoint="keybd_event", ExactSpelling=true, SetLastError=true, CharSet=CharSet.Ansi)]
		private static extern void keybd_event_native(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);
		
		/// <summary>
		/// Takes long arguments so callers can pass int constants such as KEYEVENTF_KEYUP without
		/// casts. It narrows them to the native parameter types and always returns 0, because the
		/// native function returns nothing.
		/// </summary>
		public static long keybd_event(byte bVk, byte bScan, long dwFlags, long dwExtraInfo)
		{
			// The unchecked casts make out-of-range values wrap instead of throwing. For example,
			// a dwFlags of -1 becomes 0xFFFFFFFF, and 2 (KEYEVENTF_KEYUP) stays 2.
			keybd_event_native(bVk, bScan, unchecked((uint)dwFlags), new UIntPtr(unchecked((ulong)dwExtraInfo)));
			return 0;
		}
		
		/// <summary>
		/// Passing a byte array with SND_MEMORY makes the first argument an in-memory WAV file
		/// image rather than a sound name. hMod can then be IntPtr.Zero.
		/// </summary>
		[DllImport("Winmm.dll", EntryPoint="PlaySound")]
		public static extern bool PlaySound(byte[] data, IntPtr hMod, uint dwFlags);
		/// <summary>
		/// The SND_ values are bit flags, so they can be combined with OR. SND_ASYNC makes
		/// PlaySound return without waiting for the sound to end.
		/// </summary>
		public const uint SND_ASYNC = 0x0001;
		public const uint SND_MEMORY = 0x0004;
		
		/// <summary>
		/// The frequency is in hertz and the duration in milliseconds. The call blocks the calling
		/// thread for that duration.
		/// </summary>
		[DllImport("Kernel32.dll", EntryPoint="Beep")]
		public static extern bool Beep (uint frequency, uint duration) ;
		
		
		/// <summary>
		/// Designer container for non-visual components. It stays null unless the designer adds
		/// some, and Dispose checks for that.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The only child control, placed at (0,0). Because of that placement, the MouseEventArgs
		/// coordinates it reports line up with the control's own and with the hit rectangles below.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox1;

		public KeyB()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Windows reads CreateParams only when it creates the handle. Changing the style after the
		/// control has a handle therefore needs the handle to be recreated before it takes effect.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// OR keeps every extended style the base class set and only adds the no-activate
				// bit.
				cp.ExStyle |= WS_EX_NOACTIVATE; 
				return cp;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			
			// disposing is true only for an explicit Dispose call. Managed objects such as the
			// component container are therefore touched only then, never from the finalizer path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base call releases the window handle and disposes the child controls, including
			// pictureBox1 and its current image.
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(KeyB));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(896, 264);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
			// 
			// KeyB
			// 
			this.Controls.Add(this.pictureBox1);
			this.Name = "KeyB";
			this.Size = new System.Drawing.Size(896, 264);
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// Row one of letters, in picture-box pixels (x, y, width, height). Rectangle.Contains
		/// includes the left and top edges and excludes the right and bottom ones, so rec_Q covers
		/// x 7 to 55 and y 10 to 60. A point at x 56 lies between Q and W and hits no key.
		/// </summary>
		private System.Drawing.Rectangle rec_Q = new System.Drawing.Rectangle (7,10,49,51);
		private System.Drawing.Rectangle rec_W = new System.Drawing.Rectangle (57,10,51,51);
		/// <summary>
		/// rec_E covers x 108 to 158 and rec_R starts at x 158, so both contain column 158. The
		/// if-chains test E first, so a point at x 158 counts as E.
		/// </summary>
		private System.Drawing.Rectangle rec_E = new System.Drawing.Rectangle (108,10,51,51);
		private System.Drawing.Rectangle rec_R = new System.Drawing.Rectangle (158,10,51,51);
		private System.Drawing.Rectangle rec_T = new System.Drawing.Rectangle (208,10,51,51);
		private System.Drawing.Rectangle rec_Y = new System.Drawing.Rectangle (258,10,51,51);
		private System.Drawing.Rectangle rec_U = new System.Drawing.Rectangle (308,10,51,51);
		private System.Drawing.Rectangle rec_I = new System.Drawing.Rectangle (358,10,51,51);
		private System.Drawing.Rectangle rec_O = new System.Drawing.Rectangle (409,10,51,51);
		private System.Drawing.Rectangle rec_P = new System.Drawing.Rectangle (459,10,50,51);
		/// <summary>
		/// Backspace is wider than a letter key and starts at x 508, which rec_P (459 to 508) also
		/// contains. The P test comes first, so column 508 counts as P.
		/// </summary>
		private System.Drawing.Rectangle rec_BACK = new System.Drawing.Rectangle (508,10,86,51);
		
		/// <summary>
		/// Row two reuses row one's x columns and starts at y 61, directly below row one, whose
		/// last pixel row is 60.
		/// </summary>
		private System.Drawing.Rectangle rec_A = new System.Drawing.Rectangle (7,61,49,51);
		private System.Drawing.Rectangle rec_S = new System.Drawing.Rectangle (57,61,51,51);
		private System.Drawing.Rectangle rec_D = new System.Drawing.Rectangle (108,61,51,51);
		private System.Drawing.Rectangle rec_F = new System.Drawing.Rectangle (158,61,51,51);
		private System.Drawing.Rectangle rec_G = new System.Drawing.Rectangle (208,61,51,51);
		private System.Drawing.Rectangle rec_H = new System.Drawing.Rectangle (258,61,51,51);
		private System.Drawing.Rectangle rec_J = new System.Drawing.Rectangle (308,61,51,51);
		private System.Drawing.Rectangle rec_K = new System.Drawing.Rectangle (358,61,51,51);
		private System.Drawing.Rectangle rec_L = new System.Drawing.Rectangle (409,61,51,51);
		/// <summary>
		/// The @ key sits in row two at the same x span as P.
		/// </summary>
		private System.Drawing.Rectangle rec_AT = new System.Drawing.Rectangle (459,61,50,51);
		
		private System.Drawing.Rectangle rec_Z = new System.Drawing.Rectangle (7,112,49,51);
		private System.Drawing.Rectangle rec_X = new System.Drawing.Rectangle (57,112,51,51);
		private System.Drawing.Rectangle rec_C = new System.Drawing.Rectangle (108,112,51,51);
		private System.Drawing.Rectangle rec_V = new System.Drawing.Rectangle (158,112,51,51);
		private System.Drawing.Rectangle rec_B = new System.Drawing.Rectangle (208,112,51,51);
		private System.Drawing.Rectangle rec_N = new System.Drawing.Rectangle (258,112,51,51);
		private System.Drawing.Rectangle rec_M = new System.Drawing.Rectangle (308,112,51,51);
		private System.Drawing.Rectangle rec_POINT = new System.Drawing.Rectangle (358,112,51,51);
		private System.Drawing.Rectangle rec_DASH = new System.Drawing.Rectangle (409,112,51,51);
		
		/// <summary>
		/// The digit pad starts at x 562 and uses three 86-pixel columns at x 562, 651 and 740,
		/// with 3-pixel gaps between them.
		/// </summary>
		private System.Drawing.Rectangle rec_7 = new System.Drawing.Rectangle (562,10,86,51);
		private System.Drawing.Rectangle rec_8 = new System.Drawing.Rectangle (651,10,86,51);
		private System.Drawing.Rectangle rec_9 = new System.Drawing.Rectangle (740,10,86,51);
		
		private System.Drawing.Rectangle rec_4 = new System.Drawing.Rectangle (562,61,86,51);
		private System.Drawing.Rectangle rec_5 = new System.Drawing.Rectangle (651,61,86,51);
		private System.Drawing.Rectangle rec_6 = new System.Drawing.Rectangle (740,61,86,51);
		
		private System.Drawing.Rectangle rec_1 = new System.Drawing.Rectangle (562,112,86,51);
		private System.Drawing.Rectangle rec_2 = new System.Drawing.Rectangle (651,112,86,51);		
		private System.Drawing.Rectangle rec_3 = new System.Drawing.Rectangle (740,112,86,51);
		
		/// <summary>
		/// Zero is 174 pixels wide, covering x 562 to 735. That is the 7 and 8 columns plus the gap
		/// between them, in the pad's fourth row.
		/// </summary>
		private System.Drawing.Rectangle rec_0 = new System.Drawing.Rectangle (562,163,174,51);
		
		/// <summary>
		/// Space is 500 pixels wide, covering x 7 to 506 and y 163 to 213. It does not overlap any
		/// other rectangle.
		/// </summary>
		private System.Drawing.Rectangle rec_SPACE = new System.Drawing.Rectangle (7,163,500,51);

		/// <summary>
		/// Window handle supplied by the host through the write-only SetHwnd property.
		/// </summary>
		private IntPtr hwnd;

		/// <summary>
		/// Tests the pressed point against each rectangle in order and acts on the first match
		/// only. Where two rectangles share an edge column, the one tested first wins. A press that
		/// matches no rectangle, such as one in the 3-pixel gaps of the digit pad, does nothing.
		/// Only the point of the press counts, and no action runs on mouse-up.
		/// </summary>
		private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{	
			// Each letter, point, dash and digit key sends its character through SendKeys. If that
			// throws, the fallback sends only a key-down with the standard virtual-key code, and
			// any failure there is swallowed. Letters use their uppercase ASCII code, for example
			// 0x51 for Q. Digits use the numeric-pad codes 0x60 to 0x69, point uses VK_DECIMAL
			// (0x6E) and dash uses VK_SUBTRACT (0x6D). Space (0x20) and Backspace (0x08) skip
			// SendKeys and send a down-up pair, which is tried once more if it throws. The @
			// fallback sends Shift (0x10), then 2 (0x32), then releases Shift.
			if (rec_Q.Contains(e.X,e.Y))			{try{SendKeys.Send("q");}catch{try{keybd_event(0x51,0,0,0);}catch{}}			}
			else if (rec_W.Contains(e.X,e.Y))	{try{SendKeys.Send("w");}catch{try{keybd_event(0x57,0,0,0);}catch{}}			}
			else if (rec_E.Contains(e.X,e.Y))	{try{SendKeys.Send("e");}catch{try{keybd_event(0x45,0,0,0);}catch{}}			}
			else if (rec_R.Contains(e.X,e.Y))	{try{SendKeys.Send("r");}catch{try{keybd_event(0x52,0,0,0);}catch{}}			}
			else if (rec_T.Contains(e.X,e.Y))	{try{SendKeys.Send("t");}catch{try{keybd_event(0x54,0,0,0);}catch{}}			}
			else if (rec_Y.Contains(e.X,e.Y))	{try{SendKeys.Send("y");}catch{try{keybd_event(0x59,0,0,0);}catch{}}			}
			else if (rec_U.Contains(e.X,e.Y))	{try{SendKeys.Send("u");}catch{try{keybd_event(0x55,0,0,0);}catch{}}			}
			else if (rec_I.Contains(e.X,e.Y))	{try{SendKeys.Send("i");}catch{try{keybd_event(0x49,0,0,0);}catch{}}			}
			else if (rec_O.Contains(e.X,e.Y))	{try{SendKeys.Send("o");}catch{try{keybd_event(0x4F,0,0,0);}catch{}}			}
			else if (rec_P.Contains(e.X,e.Y))	{try{SendKeys.Send("p");}catch{try{keybd_event(0x50,0,0,0);}catch{}}			}
			
			else if (rec_A.Contains(e.X,e.Y))	{try{SendKeys.Send("a");}catch{try{keybd_event(0x41,0,0,0);}catch{}}			}
			else if (rec_S.Contains(e.X,e.Y))	{try{SendKeys.Send("s");}catch{try{keybd_event(0x53,0,0,0);}catch{}}			}
			else if (rec_D.Contains(e.X,e.Y))	{try{SendKeys.Send("d");}catch{try{keybd_event(0x44,0,0,0);}catch{}}			}
			else if (rec_F.Contains(e.X,e.Y))	{try{SendKeys.Send("f");}catch{try{keybd_event(0x46,0,0,0);}catch{}}			}
			else if (rec_G.Contains(e.X,e.Y))	{try{SendKeys.Send("g");}catch{try{keybd_event(0x47,0,0,0);}catch{}}			}
			else if (rec_H.Contains(e.X,e.Y))	{try{SendKeys.Send("h");}catch{try{keybd_event(0x48,0,0,0);}catch{}}			}
			else if (rec_J.Contains(e.X,e.Y))	{try{SendKeys.Send("j");}catch{try{keybd_event(0x4A,0,0,0);}catch{}}			}
			else if (rec_K.Contains(e.X,e.Y))	{try{SendKeys.Send("k");}catch{try{keybd_event(0x4B,0,0,0);}catch{}}			}
			else if (rec_L.Contains(e.X,e.Y))	{try{SendKeys.Send("l");}catch{try{keybd_event(0x4C,0,0,0);}catch{}}			}

			else if (rec_Z.Contains(e.X,e.Y))	{try{SendKeys.Send("z");}catch{try{keybd_event(0x5A,0,0,0);}catch{}}			}
			else if (rec_X.Contains(e.X,e.Y))	{try{SendKeys.Send("x");}catch{try{keybd_event(0x58,0,0,0);}catch{}}			}
			else if (rec_C.Contains(e.X,e.Y))	{try{SendKeys.Send("c");}catch{try{keybd_event(0x43,0,0,0);}catch{}}			}
			else if (rec_V.Contains(e.X,e.Y))	{try{SendKeys.Send("v");}catch{try{keybd_event(0x56,0,0,0);}catch{}}			}
			else if (rec_B.Contains(e.X,e.Y))	{try{SendKeys.Send("b");}catch{try{keybd_event(0x42,0,0,0);}catch{}}			}
			else if (rec_N.Contains(e.X,e.Y))	{try{SendKeys.Send("n");}catch{try{keybd_event(0x4E,0,0,0);}catch{}}			}
			else if (rec_M.Contains(e.X,e.Y))	{try{SendKeys.Send("m");}catch{try{keybd_event(0x4D,0,0,0);}catch{}}			}
			else if (rec_POINT.Contains(e.X,e.Y))	{try{SendKeys.Send(".");}catch{try{keybd_event(0x6E,0,0,0);}catch{}}			}
			else if (rec_DASH.Contains(e.X,e.Y))	{try{SendKeys.Send("-");}catch{try{keybd_event(0x6D,0,0,0);}catch{}}			}
			
			else if (rec_SPACE.Contains(e.X,e.Y))	{try{keybd_event(0x20,0,0,0);keybd_event(0x20,0,KEYEVENTF_KEYUP,0);}catch{try{keybd_event(0x20,0, 0,0);keybd_event(0x20,0,KEYEVENTF_KEYUP,0);}catch{}}			}
			
			else if (rec_AT.Contains(e.X,e.Y))		{try{SendKeys.Send("@");}catch{keybd_event(0x10,0,0,0);keybd_event(0x32,0,0,0);keybd_event(0x10,0,KEYEVENTF_KEYUP,0);}			}
						
			else if (rec_BACK.Contains(e.X,e.Y))	{try{keybd_event(0x08,0,0,0);keybd_event(0x08,0,KEYEVENTF_KEYUP,0);}catch{try{keybd_event(0x08,0, 0,0);keybd_event(0x08,0,KEYEVENTF_KEYUP,0);}catch{}}			}
			
			else if (rec_7.Contains(e.X,e.Y))		{try{SendKeys.Send("7");}catch{try{keybd_event(0x67,0, 0,0);}catch{}}			}
			else if (rec_8.Contains(e.X,e.Y))		{try{SendKeys.Send("8");}catch{try{keybd_event(0x68,0, 0,0);}catch{}}			}
			else if (rec_9.Contains(e.X,e.Y))		{try{SendKeys.Send("9");}catch{try{keybd_event(0x69,0, 0,0);}catch{}}			}
			
			else if (rec_4.Contains(e.X,e.Y))		{try{SendKeys.Send("4");}catch{try{keybd_event(0x64,0, 0,0);}catch{}}			}
			else if (rec_5.Contains(e.X,e.Y))		{try{SendKeys.Send("5");}catch{try{keybd_event(0x65,0, 0,0);}catch{}}			}
			else if (rec_6.Contains(e.X,e.Y))		{try{SendKeys.Send("6");}catch{try{keybd_event(0x66,0, 0,0);}catch{}}			}
			
			else if (rec_1.Contains(e.X,e.Y))		{try{SendKeys.Send("1");}catch{try{keybd_event(0x61,0, 0,0);}catch{}}			}
			else if (rec_2.Contains(e.X,e.Y))		{try{SendKeys.Send("2");}catch{try{keybd_event(0x62,0, 0,0);}catch{}}			}
			else if (rec_3.Contains(e.X,e.Y))		{try{SendKeys.Send("3");}catch{try{keybd_event(0x63,0, 0,0);}catch{}}			}
			else if (rec_0.Contains(e.X,e.Y))		{try{SendKeys.Send("0");}catch{try{keybd_event(0x60,0, 0,0);}catch{}}			}
		}

		/// <summary>
		/// Runs on every mouse move over the picture box, even when the pointer stays inside the
		/// same key. It chooses one embedded bitmap with the same rectangle order as the MouseDown
		/// handler, loads it, and shows a copy of it.
		/// </summary>
		private void pictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Disposes the image currently shown before the replacement is loaded. On the first
			// move, this is the image InitializeComponent loaded from the resources.
			pictureBox1.Image.Dispose();

			// The stream and bitmap are declared outside the chain so the shared steps after it
			// can use whichever branch ran. The final else ensures both are always assigned.
			System.IO.Stream myStream;
			Bitmap myBitmap;
			
			// Each resource name must exactly match an embedded manifest resource, because
			// GetManifestResourceStream returns null for an unknown name. The final else loads the
			// plain keyboard bitmap whenever the pointer is outside every rectangle.
			if (rec_Q.Contains(e.X,e.Y))			{const string myResource = "KeyB.VirtualKeyboard_Q_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_W.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_W_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_E.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_E_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_R.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_R_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_T.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_T_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_Y.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_Y_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_U.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_U_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_I.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_I_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_O.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_O_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_P.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_P_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_BACK.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_BACK_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}

			else if (rec_A.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_A_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_S.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_S_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_D.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_D_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_F.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_F_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_G.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_G_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_H.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_H_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_J.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_J_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}

			else if (rec_K.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_K_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_L.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_L_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_AT.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_AT_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}

			else if (rec_Z.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_Z_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_X.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_X_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_C.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_C_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_V.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_V_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_B.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_B_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_N.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_N_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_M.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_M_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_POINT.Contains(e.X,e.Y))	{const string myResource = "KeyB.VirtualKeyboard_POINT_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_DASH.Contains(e.X,e.Y))	{const string myResource = "KeyB.VirtualKeyboard_DASH_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_SPACE.Contains(e.X,e.Y))	{const string myResource = "KeyB.VirtualKeyboard_SPACE_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}

			else if (rec_7.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_7_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_8.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_8_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_9.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_9_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}

			else if (rec_4.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_4_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_5.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_5_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_6.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_6_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}

			else if (rec_3.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_3_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_2.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_2_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_1.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_1_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else if (rec_0.Contains(e.X,e.Y))		{const string myResource = "KeyB.VirtualKeyboard_0_OVER.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			else 									{const string myResource = "KeyB.VirtualKeyboard.bmp";System.Reflection.Assembly myAssembly = this.GetType().Assembly; myStream = myAssembly.GetManifestResourceStream(myResource);myBitmap = new Bitmap(myStream); pictureBox1.Image = myBitmap;}
			
			// A Bitmap built from a stream needs that stream to stay open for as long as the
			// bitmap is used. Copying into a new Bitmap gives an image that no longer depends on
			// the stream, so the next two lines can release the original and its stream.
			pictureBox1.Image = new Bitmap(myBitmap);
			// Only the stream-backed original is disposed. The copy assigned to the picture box
			// stays alive until the next move disposes it.
			myBitmap.Dispose();
			// Closing the stream is safe only after the copy on the earlier line has been made.
			myStream.Close();
		}
		/// <summary>
		/// Write-only property: hosts can set the stored handle but cannot read it back through
		/// this property.
		/// </summary>
		public IntPtr SetHwnd
		{
			set
			{
				hwnd = value;
			}
		}
	}
}
