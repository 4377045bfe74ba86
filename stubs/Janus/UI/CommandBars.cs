// Stands in for the Janus Systems control library (Janus.Windows.UI.CommandBars): a command manager
// whose context menus are shown as Windows Forms ContextMenuStrips; clicking an entry raises Click
// on the manager's command with the entry's Key. Rebars hold no bars and draw nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.CommandBars
{
	public enum CommandStyle { Default, TextImage }
	public enum CommandType { Command, Control }

	public class CommandEventArgs : EventArgs { }

	public delegate void CommandEventHandler(object sender, CommandEventArgs e);

	public class UICommand : Component
	{
		public UICommand(string key) { Key = key; }

		public string Key { get; set; }
		public string Name { get; set; }
		public string Text { get; set; }
		public string ToolTipText { get; set; }
		public int ControlWidth { get; set; }
		public CommandStyle CommandStyle { get; set; }
		public CommandType CommandType { get; set; }
		/// <summary>The control a command of CommandType Control shows in its menu.</summary>
		public Control Control { get; set; }

		public event CommandEventHandler Click;

		internal void PerformClick()
		{
			var h = Click;
			if (h != null) h(this, new CommandEventArgs());
		}
	}

	/// <summary>Commands of a manager or a menu.</summary>
	public class UICommandCollection : List<UICommand>
	{
		internal UICommand ByKey(string key) { return Find(c => c.Key == key); }
	}

	public class UIContextMenuCollection : List<UIContextMenu> { }

	public class UIContextMenu : Component, ISupportInitialize
	{
		public UICommandManager CommandManager { get; set; }
		public UICommandCollection Commands { get; } = new UICommandCollection();
		public string Key { get; set; }
		public VisualStyle VisualStyle { get; set; }

		/// <summary>A ContextMenuStrip with the menu's entries, made when it opens.</summary>
		internal ContextMenuStrip CreateStrip()
		{
			var strip = new ContextMenuStrip();
			strip.Opening += (s, e) => Fill(strip);
			Fill(strip);
			return strip;
		}

		private void Fill(ContextMenuStrip strip)
		{
			strip.Items.Clear();
			foreach (UICommand entry in Commands)
			{
				UICommand command = CommandManager == null ? null : CommandManager.Commands.ByKey(entry.Key);
				Control control = entry.Control ?? (command == null ? null : command.Control);
				if (control != null)
				{
					int width = entry.ControlWidth > 0 ? entry.ControlWidth
						: command != null && command.ControlWidth > 0 ? command.ControlWidth : control.Width;
					control.Size = new Size(width, control.Height);
					strip.Items.Add(new ToolStripControlHost(control) { AutoSize = false, Size = control.Size });
					continue;
				}
				var item = new ToolStripMenuItem(entry.Text ?? (command == null ? entry.Key : command.Text)) { ToolTipText = entry.ToolTipText };
				string key = entry.Key;
				item.Click += (s, e) =>
				{
					UICommand c = CommandManager == null ? null : CommandManager.Commands.ByKey(key);
					(c ?? entry).PerformClick();
				};
				strip.Items.Add(item);
			}
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	public class UICommandManager : Component, ISupportInitialize
	{
		public UICommandManager(IContainer container)
		{
			if (container != null) container.Add(this);
		}

		public UICommandCollection Commands { get; } = new UICommandCollection();
		public UIContextMenuCollection ContextMenus { get; } = new UIContextMenuCollection();
		public UIContextMenu EditContextMenu { get; } = new UIContextMenu();
		public ContainerControl ContainerControl { get; set; }
		public Guid Id { get; set; }
		public UIRebar TopRebar { get; set; }
		public UIRebar BottomRebar { get; set; }
		public UIRebar LeftRebar { get; set; }
		public UIRebar RightRebar { get; set; }

		/// <summary>Right-clicking the control opens the menu.</summary>
		public void SetContextMenu(Control control, UIContextMenu menu)
		{
			if (menu.CommandManager == null) menu.CommandManager = this;
			control.ContextMenuStrip = menu.CreateStrip();
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A docking strip for command bars; the program puts none in it.</summary>
	public class UIRebar : Control, ISupportInitialize
	{
		public UICommandManager CommandManager { get; set; }

		public void BeginInit() { }
		public void EndInit() { }
	}
}
