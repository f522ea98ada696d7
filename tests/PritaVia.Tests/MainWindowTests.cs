using System;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PritaVia.Tests
{
	/// <summary>The main window, built and loaded as Main does (Application.Run shows it).</summary>
	public class MainWindowTests : IClassFixture<StandInServer>
	{
		const string Counter = "Software\\RWERWEW_23423j_12290808";

		static object CounterValue()
		{
			RegistryKey key = Registry.LocalMachine.OpenSubKey(Counter);
			return key == null ? null : key.GetValue(Counter);
		}

		/// <summary>Shows the window and waits for its start-up threads (update check, validation).</summary>
		internal static EZHazMat Start()
		{
			EZHazMat main = new EZHazMat();
			main.Show();
			UI.WaitActive(main);
			foreach (string name in new string[] { "CheckUpdateThreadAtStartTime", "CheckValidationThreadStartTime" })
			{
				Thread thread = UI.Field<Thread>(main, name);
				if (thread != null)
					thread.Join(30000);
			}
			Application.DoEvents();
			return main;
		}

		/// <summary>Closing the main window ends the process (EZHazMat_Closed), so tests dispose it.</summary>
		internal static void Stop(EZHazMat main)
		{
			main.Dispose();
			Workspace.SelectedHMList.Clear();
			// Mono's GDI+ is not safe to free from the finalizer while the window thread draws:
			// the window's leftovers are finalized here, while nothing draws.
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		[Fact]
		public void StartsInTrialTakingOneStartUpAndShowsItsWindow()
		{
			object before = CounterValue();
			EZHazMat main = Start();
			try
			{
				// A fresh machine gets the counter at MAX; every later start takes one.
				Assert.Equal(before == null ? 41859 : (int)before - 1, CounterValue());
				Assert.Null(Registry.LocalMachine.OpenSubKey("Software\\SXDFSDSDF_123R"));
				Assert.Equal("ZalbeRo Version 1.0.0", main.Text);
				Assert.Equal(35, UI.Field<ArrayList>(main, "HMTableList").Count);
				Assert.NotEmpty(UI.Field<ArrayList>(main, "ergList"));
				Assert.NotEmpty(UI.Field<ArrayList>(main, "guideList"));
				Assert.False(UI.Field<Form>(main, "splash").Visible);
				StatusBar status = UI.Field<StatusBar>(main, "statusBar");
				Assert.True(status.Panels.Contains(UI.Field<StatusBarPanel>(main, "statusBarPanel2")));
				Assert.Equal("YOU HAVE THE CURRENT VERSION", UI.Field<StatusBarPanel>(main, "statusBarPanel1").Text);
				Assert.Empty(UI.Field<TreeView>(main, "HMTreeView").Nodes);
				Assert.Equal("NO PLACARD(S) REQUIRED", UI.Field<Label>(main, "NoPlcrdngRqrdMsg").Text);
				Assert.True(UI.Field<EZButton.button>(main, "NEW_LOAD").isEnabled);
				Assert.False(UI.Field<EZButton.button>(main, "DELETE_HM_").isEnabled);
			}
			finally
			{
				Stop(main);
			}
		}

		/// <summary>Starts the program as its own process, in this run's registry folder.</summary>
		static Process Program(string arguments)
		{
			// Windows this process has closed leave the display before the program's are looked for.
			Application.DoEvents();
			ProcessStartInfo start = new ProcessStartInfo("mono", "PritaVia.exe " + arguments);
			start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
			start.UseShellExecute = false;
			start.RedirectStandardError = true;
			return Process.Start(start);
		}

		/// <summary>Runs xdotool on the display; false when it has not finished within a minute.</summary>
		static bool XdoTool(string arguments)
		{
			Process xdotool = Process.Start("xdotool", arguments);
			if (xdotool.WaitForExit(60000))
				return true;
			xdotool.Kill();
			return false;
		}

		/// <summary>
		/// The last start-up asks for a subscription; No (Enter on the focused No button, typed by
		/// xdotool) ends the program quietly. Ending ends the process, so the program runs as its own.
		/// </summary>
		[Fact]
		public void AnEndedTrialAsksForASubscriptionAndNoEndsTheProgramQuietly()
		{
			object before = CounterValue();
			RegistryKey key = Registry.LocalMachine.CreateSubKey(Counter);
			key.SetValue(Counter, 1);
			key.Flush();
			Process program = Program("");
			try
			{
				Assert.True(XdoTool("search --sync --name \"EZHazmat Message\" windowactivate --sync key Return"));
				Assert.True(program.WaitForExit(30000));
				Assert.Equal("", program.StandardError.ReadToEnd());
				Assert.Equal(0, program.ExitCode);
			}
			finally
			{
				if (!program.HasExited)
					program.Kill();
				if (before != null)
					key.SetValue(Counter, before);
				key.Close();
				if (before == null)
					Registry.LocalMachine.DeleteSubKey(Counter);
			}
		}

		/// <summary>
		/// DISABLE_ switches on the command line turn off the buttons and the keys that follow them:
		/// H, B, U and G open nothing, so W, typed after them, reaches the main window and opens the settings.
		/// </summary>
		[Fact]
		public void DisableSwitchesTurnOffHelpBillOfLadingUpdateAndGlossaryWithTheirKeys()
		{
			const string Check = "Software\\zalbero_checkNewVersionAtStartTime";
			RegistryKey key = Registry.LocalMachine.CreateSubKey(Check);
			object before = key.GetValue(Check);
			// Without the start-up check the update button starts enabled: only the switch turns it off.
			key.SetValue(Check, 0);
			key.Flush();
			Process program = Program("\"DISABLE_HELP|DISABLE_BILL_OF_LADING|DISABLE_CHECK_UPDATE|DISABLE_GLOSSARY\"");
			try
			{
				Assert.True(XdoTool("search --sync --onlyvisible --name \"ZalbeRo Version\" windowactivate --sync key h b u g w"));
				Assert.True(XdoTool("search --sync --onlyvisible --name \"User Preferences\""));
			}
			finally
			{
				program.Kill();
				program.WaitForExit();
				key.SetValue(Check, before == null ? 1 : before);
				key.Close();
			}
		}
	}
}
