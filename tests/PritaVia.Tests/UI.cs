using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PritaVia.Tests
{
	/// <summary>Reaches the forms' designer fields and handlers, and answers modal dialogs.</summary>
	public static class UI
	{
		const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		public static T Field<T>(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, All);
				if (f != null)
					return (T)f.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}

		public static object Call(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod(name, All).Invoke(o, args);
		}

		/// <summary>Raises a control's event the way the framework does (OnClick, OnMouseDown…).</summary>
		public static void Raise(Control c, string method, EventArgs e)
		{
			typeof(Control).GetMethod(method, All, null, new Type[] { e.GetType() == typeof(EventArgs) ? typeof(EventArgs) : e.GetType() }, null).Invoke(c, new object[] { e });
		}

		public static void Click(Control c)
		{
			Raise(c, "OnClick", EventArgs.Empty);
		}

		/// <summary>Waits (up to 5 s) until the window manager has made f the active window, so typed keys reach it.</summary>
		public static void WaitActive(Form f)
		{
			f.Activate();
			DateTime end = DateTime.Now.AddSeconds(5);
			while (Form.ActiveForm != f && DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}

		/// <summary>Runs during, acting once on every modal form of type T it shows, and stops waiting after.</summary>
		public static void WhileAnswering<T>(Action<T> act, Action during) where T : Form
		{
			System.Collections.ArrayList done = new System.Collections.ArrayList();
			Timer timer = new Timer();
			timer.Interval = 50;
			int ticks = 0;
			timer.Tick += delegate
			{
				ticks++;
				foreach (Form f in Application.OpenForms)
				{
					// Waits (up to 2 s) for the window manager to activate the dialog.
					if (f is T && f.Modal && f.Visible && !done.Contains(f) && (Form.ActiveForm == f || ticks > 40))
					{
						ticks = 0;
						done.Add(f);
						T form = (T)f;
						// From the message loop: the answer may open the next form.
						f.BeginInvoke((MethodInvoker)delegate { act(form); });
						return;
					}
				}
			};
			timer.Start();
			try
			{
				during();
			}
			finally
			{
				timer.Dispose();
			}
		}

		/// <summary>
		/// Runs act on the first open form of type T once it is shown (from inside ShowDialog's loop).
		/// Dispose the timer returned to drop the wait when the form may not come.
		/// </summary>
		public static Timer WhenShown<T>(Action<T> act) where T : Form
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			int ticks = 0;
			timer.Tick += delegate
			{
				ticks++;
				foreach (Form f in Application.OpenForms)
				{
					// Waits for the window manager to activate the dialog (up to 2 s): a close sent
					// while it is still mapping the window is lost.
					if (f is T && f.Visible && (Form.ActiveForm == f || ticks > 40))
					{
						timer.Stop();
						timer.Dispose();
						act((T)f);
						return;
					}
				}
			};
			timer.Start();
			return timer;
		}
	}
}
