/*
 * Modal designer window for a TimeLine control. ShowDialog(tl) stores the control, sets the title
 * and activates the page for the selected tab before showing the form. Tab changes go through
 * CurrentTab, which lets the current page veto leaving; an allowed change builds a new page, and
 * ActivePage disposes the old one and initializes, wires and docks the new one. Window bounds and
 * state are read from a per-user registry key on load and written back on close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.TimeLine.Design.Designer;
using Microsoft.Win32;

namespace Janus.Windows.TimeLine.Design.Designer
{
	[ToolboxItem(false)]
	public class TimeLineDesignerDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		#region Variabili Private
		private System.Windows.Forms.Panel dialogPanel;
		private System.Windows.Forms.TabControl tabs;
		private System.Windows.Forms.TabPage tabLayouts;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.ImageList imageList1;
		#endregion
		/// <summary>
		/// Control being designed; it is handed to each new page's Initialize, so ShowDialog sets
		/// it before any page is built.
		/// </summary>
		private Janus.Windows.TimeLine.TimeLine timeline;
		private TabPage _currentTab;
		private BasePage _activePage;

		/// <summary>
		/// Faccio uso di questo metodo per liberare le risorse utilizzate dal modulo.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Elimino le risorse usate
			if(disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		internal void ShowDialog(Janus.Windows.TimeLine.TimeLine tl)
		{
			if(tl == null) throw new ArgumentNullException();
			this.timeline = tl;
			this.Text = "TimeLine Control Designer - " + timeline.Name;
			// The first assignment always differs from the null _currentTab, so the starting tab's
			// page is built here.
			this.CurrentTab = this.tabs.SelectedTab;
			this.ShowDialog();
		}
		#region Private Event Handlers

		private TabPage CurrentTab
		{
			get { return this._currentTab; }
			set 
			{
				if (this._currentTab != value)
				{
					// If the page refuses to deactivate, the tab control is pointed back at the
					// old tab; should that re-enter this setter, value equals _currentTab and
					// nothing happens.
					if ((this._activePage!=null) && (!this._activePage.PrePageDeactivation()))
					{
						tabs.SelectedTab = this._currentTab;
						return;
					}
					this._currentTab = value;
					// Pages are chosen by tab name; any other tab sets ActivePage to null, which
					// only disposes the previous page.
					switch (_currentTab.Name)
					{
						case "tabLayouts":
							this.ActivePage = new LayoutsPage();
							break;
						case "tabGeneral":
							this.ActivePage = new GeneralPage();
							break;
						default:
							this.ActivePage = null;
							break;
					}	
				}
			}
		}

		private void OnActiveTabChanged(object sender, EventArgs e)
		{
			this.CurrentTab = this.tabs.SelectedTab;
		}
		private BasePage ActivePage
		{
			get { return this._activePage; }
			set 
			{
				if (this._activePage != value)
				{
					// Dispose whatever is already active
					if (_activePage != null)
					{
						// Unhooking before Dispose keeps a discarded page from raising
						// PageSwitched into this dialog.
						_activePage.PageSwitched -= new EventHandler(OnPageSwitched);
						((Control)this._activePage).Dispose();
					}
					this._activePage = value;
					if (_activePage != null)
					{
						// Control initialization
						((Control)this._activePage).Dock = DockStyle.Fill;
						this._activePage.Initialize(timeline);
						this._activePage.PageSwitched+=new EventHandler(OnPageSwitched);
						this.tabs.SelectedTab.Controls.Add((Control)this._activePage);
					}
				}
			}
		}

		private void OnPageSwitched(object sender, EventArgs e)
		{
			this.tabs.SelectedTab = this.tabLayouts;
		}

		private void main_Dlg_Close(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion


		#region Base class overrides
		/// <summary>
		/// Closing handler
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing (e);
			// Cancel skips page validation; any other result, including None, lets the active page
			// block closing, yet the bounds below are still saved when it does.
			if ((DialogResult != DialogResult.Cancel) && (this._activePage!=null) && (!this._activePage.PrePageDeactivation()))
				e.Cancel = true;
			try
			{
				RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Janus Systems\TimeLine Control");
				key.SetValue("Width",this.Width);
				key.SetValue("Height",this.Height);
				key.SetValue ("Top", this.Top);
				key.SetValue ("Left", this.Left );
				key.SetValue ("Window State", (int)this.WindowState);
			}
			catch {}	
		}
		/// <summary>
		/// Preset handler
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			try
			{
				RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Janus Systems\TimeLine Control");
				Rectangle dimEd = Rectangle.Empty;
				// Each read defaults to the current size or position, and Bounds is assigned only
				// after all four succeed; a stored value of another type throws and the catch
				// leaves the window as designed.
				dimEd.Width = (int)key.GetValue("Width", this.Width);
				dimEd.Height = (int)key.GetValue("Height", this.Height);
				dimEd.Y= (int)key.GetValue ("Top", this.Top);
				dimEd.X = (int)key.GetValue ("Left", this.Left );
				this.Bounds  = dimEd ;
				this.WindowState  = (FormWindowState)key.GetValue ("Window State", FormWindowState.Normal );

			}
			catch {}	
		}
		#endregion

		#region
		// <summary
		// Clic su button OK
		// </summary>
		private void onOk_Click(object sender, EventArgs e)
		{
			base.Close ();
		}
		#endregion
	}
}
