using System;
using System.Drawing;
using System.Windows.Forms;

namespace PritaVia
{
	/// <summary>
	/// Status bar panel that draws a moving progress bar while work of unknown length runs. The
	/// bar fills in the direction of AnimationStyle, or runs as a block for Infinite.
	/// </summary>
	public class StatusBarProgressPanel : System.Windows.Forms.StatusBarPanel
	{
		private ProgressDisplayStyle animationStyle = ProgressDisplayStyle.Infinite;
		private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		private bool showText = true;
		private bool hooked = false;
		// Percent of the bar shown, 0 to 100.
		private int position = 0;

		public StatusBarProgressPanel()
		{
			this.Style = StatusBarPanelStyle.OwnerDraw;
			this.timer.Interval = 100;
			this.timer.Tick += new EventHandler(this.timer_Tick);
		}

		public ProgressDisplayStyle AnimationStyle
		{
			get
			{
				return animationStyle;
			}
			set
			{
				animationStyle = value;
			}
		}

		/// <summary>
		/// When true, the panel's Text is drawn over the bar.
		/// </summary>
		public bool ShowText
		{
			get
			{
				return showText;
			}
			set
			{
				showText = value;
				Repaint();
			}
		}

		public void StartAnimation()
		{
			if(!hooked && this.Parent != null)
			{
				this.Parent.DrawItem += new StatusBarDrawItemEventHandler(this.Parent_DrawItem);
				hooked = true;
			}
			timer.Start();
		}

		public void StopAnimation()
		{
			timer.Stop();
		}

		public void Reset()
		{
			position = 0;
			Repaint();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				timer.Dispose();
			}
			base.Dispose(disposing);
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			position = (position + 5) % 105;
			Repaint();
		}

		private void Repaint()
		{
			if(this.Parent != null)
			{
				this.Parent.Invalidate();
			}
		}

		private void Parent_DrawItem(object sender, StatusBarDrawItemEventArgs e)
		{
			if(e.Panel != this)
			{
				return;
			}
			Rectangle r = e.Bounds;
			Rectangle bar;
			int w = r.Width * position / 100;
			int h = r.Height * position / 100;
			switch(animationStyle)
			{
				case ProgressDisplayStyle.LeftToRight:
					bar = new Rectangle(r.X, r.Y, w, r.Height);
					break;
				case ProgressDisplayStyle.RightToLeft:
					bar = new Rectangle(r.Right - w, r.Y, w, r.Height);
					break;
				case ProgressDisplayStyle.BottomToTop:
					bar = new Rectangle(r.X, r.Bottom - h, r.Width, h);
					break;
				case ProgressDisplayStyle.TopToBottom:
					bar = new Rectangle(r.X, r.Y, r.Width, h);
					break;
				default:
					// A block a fifth of the width runs across the panel.
					bar = new Rectangle(r.X + (r.Width - r.Width / 5) * position / 100, r.Y, r.Width / 5, r.Height);
					break;
			}
			e.Graphics.FillRectangle(SystemBrushes.Highlight, bar);
			if(showText && this.Text != null)
			{
				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				e.Graphics.DrawString(this.Text, e.Font, SystemBrushes.ControlText, r, format);
			}
		}
	}
}
