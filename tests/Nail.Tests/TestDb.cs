using System;
using System.Configuration;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

// WinForms and one data file: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace elvetra.Tests
{
	/// <summary>
	/// A fresh database for a test: call <c>TestDb.Fresh()</c> first, in the test class constructor before
	/// any csDataBaseOperator or form is made (not from a field initializer, which runs earlier).
	/// It drops SQLite's pooled connections, deletes the data file App.config's DataSource names under
	/// Application.StartupPath (the OleDb replacement makes it again from Nail.schema.sql at the next
	/// Open: seed rows only, operator admin with password 1234) and puts back the shipped BasicSettings.xml.
	/// First use also makes the test output folder the program's folder, as when Nail.exe runs there:
	/// Application.StartupPath (Mono reads it from the process's argv[0], the SDK's test host) and the
	/// current directory (pic/, cur/ are read relative to it).
	/// </summary>
	public static class TestDb
	{
		/// <summary>
		/// "__Internal" binds to a symbol of the running Mono process itself, so this only works
		/// under Mono.
		/// </summary>
		[DllImport("__Internal")]
		static extern int mono_runtime_set_main_args(int argc, string[] argv);

		/// <summary>
		/// This runs once, before DataFile or Fresh first reads Application.StartupPath.
		/// </summary>
		static TestDb()
		{
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			mono_runtime_set_main_args(1, new[] { Path.Combine(folder, "Nail.exe") });
			Environment.CurrentDirectory = folder;
		}

		public static string DataFile
		{
			get { return Path.Combine(Application.StartupPath, ConfigurationSettings.AppSettings["DataSource"]); }
		}

		public static void Fresh()
		{
			// This stops a pooled connection from going on using the old file after it is deleted.
			SqliteConnection.ClearAllPools();
			// File.Delete does not throw when the file is missing, as on the first run.
			File.Delete(DataFile);
			// Overwriting discards whatever Setting changed in the previous test.
			File.Copy(Path.Combine(Application.StartupPath, "TestDb.BasicSettings.xml"),
				Path.Combine(Application.StartupPath, "BasicSettings.xml"), true);
		}
	}
}
