using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace elvetra.Tests
{
	/// <summary>
	/// Answers the modal dialogs a handler shows (MyMessageBox and the like), so that a test can
	/// drive a form's own handlers to the end. Call Dialogs.Reset() on the test's thread before
	/// the handler: every modal form that opens is recorded in Messages (its title and label texts)
	/// and closed — through its AcceptButton when Answer is 1 (MyMessageBox.result becomes 1),
	/// otherwise plainly (result 0). A test that must fill a dialog itself sets Handle: it gets each
	/// modal form first and returns true when it dealt with it.
	/// </summary>
	public static class Dialogs
	{
		public static readonly List<string> Messages = new List<string>();
		public static int Answer = 1;
		public static Func<Form, bool> Handle;

		/// <summary>
		/// A WinForms Timer ticks on the thread that created it, so each test thread keeps its own.
		/// </summary>
		[ThreadStatic] static Timer timer;

		public static void Reset(int answer = 1)
		{
			Messages.Clear();
			Answer = answer;
			Handle = null;
			// The timer is created once per thread. Later resets only clear the answers.
			if (timer == null)
			{
				timer = new Timer { Interval = 30 };
				timer.Tick += Tick;
				timer.Start();
			}
		}

		/// <summary>True when some recorded dialog says the text.</summary>
		public static bool Said(string text)
		{
			return Messages.Any(m => m.Contains(text));
		}

		static void Tick(object sender, EventArgs e)
		{
			// The list is copied because closing forms changes Application.OpenForms while it is
			// being walked.
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
			{
				if (!form.Modal || !form.Visible || form.IsDisposed) continue;
				if (Handle != null && Handle(form)) continue;
				Messages.Add(form.Text + ": " + string.Join(" ", Labels(form)));
				if (Answer == 1 && form.AcceptButton != null) form.AcceptButton.PerformClick();
				// The accept button may already have closed the form.
				if (!form.IsDisposed && form.Visible) form.Close();
			}
		}

		static IEnumerable<string> Labels(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				if (c is Label && c.Text.Length > 0) yield return c.Text;
				// Labels inside panels and group boxes are collected too.
				foreach (string s in Labels(c)) yield return s;
			}
		}
	}
}
