using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;

namespace elvetra.Tests
{
	/// <summary>What the tests do to the screens as a user would: find a control, click, log in, open a menu item,
	/// choose in a list, swipe a card, change a setting, raise an event no control path reaches.</summary>
	public static class Ui
	{
		public static T Find<T>(Control f, string name) where T : Control
		{
			// Single throws when no control has the name, or when more than one has it at any
			// depth.
			return (T)f.Controls.Find(name, true).Single();
		}

		/// <summary>Clicks a button, showing its tab page first as a user does.</summary>
		public static void Click(Control f, string button)
		{
			Button b = Find<Button>(f, button);
			// PerformClick does nothing for a button that cannot be selected, as on a tab page not
			// shown.
			if (b.Parent is TabPage)
				((TabControl)b.Parent.Parent).SelectedTab = (TabPage)b.Parent;
			b.PerformClick();
		}

		/// <summary>Logs in through loginForm's own controls; the main window it opened (null when refused).</summary>
		public static fmMain Login(string user = "admin", string password = "1234")
		{
			var f = new loginForm();
			f.Show();
			Find<ComboBox>(f, "cb_Name").Text = user;
			Find<TextBox>(f, "tb_Password").Text = password;
			Click(f, "btnLogon");
			// Last is used because an earlier main window may still be open. It returns null when
			// the login was refused.
			return Application.OpenForms.OfType<fmMain>().LastOrDefault();
		}

		public static void CloseAll()
		{
			// The list is copied first, because disposing a form removes it from OpenForms during
			// the loop.
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				f.Dispose();
		}

		/// <summary>Fills Mono's file dialog with the file and accepts it once the timer tick is over (so the
		/// boxes it shows are answered too); seen again, it refused the name and is cancelled.</summary>
		public static void FileDialog(string file)
		{
			int seen = 0;
			Dialogs.Handle = f =>
			{
				if (f.GetType().Name != "DialogForm") return false;
				// BeginInvoke puts the accept after this handler returns, so the dialog is showing
				// and any box it raises is answered. A second sighting means the name was refused.
				if (seen++ == 0)
				{
					f.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
					f.BeginInvoke((Action)(() => f.AcceptButton.PerformClick()));
				}
				else if (Application.OpenForms.Cast<Form>().Last() == f) f.Close();
				return true;
			};
		}

		/// <summary>The main window's menu item with this title.</summary>
		public static ToolStripMenuItem Menu(fmMain main, string title)
		{
			// Only one level under the top menu items is searched. Single throws when two items
			// share the title.
			return main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(g => g.DropDownItems.OfType<ToolStripMenuItem>()).Single(i => i.Text == title);
		}

		/// <summary>Clicks the main window's menu item; the screen it opened last.</summary>
		public static T Open<T>(fmMain main, string title) where T : Form
		{
			Menu(main, title).PerformClick();
			return Application.OpenForms.OfType<T>().Last();
		}

		/// <summary>Opens a list (its DropDown handler fills it), chooses the row shown as text, closes it.</summary>
		public static void Choose(Control f, string combo, string text)
		{
			var c = Find<MultiColumnCombo>(f, combo);
			// The list is opened first so its DropDown handler fills the rows before Text picks
			// one.
			c.DroppedDown = true;
			c.Text = text;
			c.DroppedDown = false;
		}

		/// <summary>Types a number in the card box and leaves it, as the card reader does.</summary>
		public static void Swipe(Control f, string number)
		{
			var box = Find<TextBox>(f, "comCardNumber");
			box.Focus();
			box.Text = number;
			f.SelectNextControl(box, true, true, true, true);
		}

		/// <summary>Sets keys of BasicSettings.xml (key, value, key, value ...).</summary>
		public static void Setting(params string[] pairs)
		{
			string file = Path.Combine(Application.StartupPath, "BasicSettings.xml");
			string xml = File.ReadAllText(file);
			for (int i = 0; i < pairs.Length; i += 2)
			{
				string key = pairs[i], value = pairs[i + 1];
				// A match evaluator keeps a "$" in the value from being read as a substitution. A
				// key not in the file leaves it unchanged.
				xml = Regex.Replace(xml, "<" + key + ">[^<]*</" + key + ">", m => "<" + key + ">" + value + "</" + key + ">");
			}
			File.WriteAllText(file, xml);
		}

		/// <summary>Raises a protected event method of a control (OnMouseUp, OnKeyDown, OnCloseUp ...).</summary>
		public static void Raise(Control c, string method, EventArgs e)
		{
			MethodInfo m = null;
			// With DeclaredOnly, the walk up the base types finds the most derived override first.
			// A missing method ends in a NullReferenceException when t becomes null.
			for (Type t = c.GetType(); m == null; t = t.BaseType)
				m = t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			m.Invoke(c, new object[] { e });
		}

		/// <summary>Runs a form's private handler when no control path reaches it.</summary>
		public static void Handler(object form, string handler)
		{
			// Sender and arguments are passed as null, so the handler must not use them.
			form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
		}

		/// <summary>Answers the next picker of this type (fmEmployeeSelect, fmServiceItemSelect ...): types the number
		/// (or letters) in its filter and presses Enter in its grid.</summary>
		public static void PickIn<TPicker>(string number) where TPicker : Form
		{
			Dialogs.Handle = d =>
			{
				if (!(d is TPicker)) return false;
				Find<TextBox>(d, "txbNumber").Text = number;
				Raise(Find<Control>(d, "gridEX1"), "OnKeyDown", new KeyEventArgs(Keys.Enter));
				return true;
			};
		}

		/// <summary>Waits (running the message loop) until done, at most 10 s.</summary>
		public static void Pump(Func<bool> done)
		{
			// This also returns after 10 s when the wait is not done, so the caller must check the
			// outcome.
			for (DateTime start = DateTime.Now; !done() && DateTime.Now - start < TimeSpan.FromSeconds(10); )
				Application.DoEvents();
		}

		/// <summary>Puts a finger on the stand-in sensor and waits till it has been read.</summary>
		public static void Press(string finger)
		{
			string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "finger.txt");
			File.WriteAllText(file, finger);
			// Reading the file deletes it, and that is the signal being waited for.
			Pump(() => !File.Exists(file));
		}
	}
}
