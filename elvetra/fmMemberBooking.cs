/*
 * Shows one day's customer bookings from the MemberBooking table on a Janus schedule, and lets the
 * user add, edit, delete and print them. calendarCombo1_CloseUp rebuilds the day: it clears the
 * schedule, queries the table and adds one appointment per row, with that DataRow kept in Tag.
 * ctmDelete_Click reads Tag to delete the matching database row. Adding and editing both go
 * through CreateNewAppointment, which hands schedule1 to fmMemberBookingRegister. Right-clicks
 * pick the context menu by hit-test, and each loaded appointment raises a reminder 15 minutes
 * before it starts.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Janus.Windows.Schedule;
using Janus.Windows.Schedule.Design;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI;
using System.Data.OleDb;

namespace elvetra
{
	/// <summary>
	/// fmMemberBooking 的摘要说明。
	/// </summary>
	public class fmMemberBooking : elvetra.fmBaseForm
	{
		/// <summary>
		/// Shared database helper, used both for the day query and for deletes.
		/// </summary>
		private csDataBaseOperator dBo = new csDataBaseOperator();
		private Janus.Windows.Schedule.Schedule schedule1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ContextMenu ctmSchedule;
		private System.Windows.Forms.MenuItem ctmNewApp;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.ContextMenu ctmTimeNavigator;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem sixtyminutes;
		private System.Windows.Forms.MenuItem thirtyminutes;
		private System.Windows.Forms.MenuItem ctmDelete;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
		protected Janus.Windows.EditControls.UIButton btnPageSetup;
		private Janus.Windows.CalendarCombo.CalendarCombo calendarCombo1;
		protected Janus.Windows.EditControls.UIButton btnSave;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PrintPreviewDialog printPrvDlg;
		private Janus.Windows.Schedule.SchedulePrintDocument schedulePrintDocument1;
		private System.Windows.Forms.PageSetupDialog pageSetupDialog1;

		public fmMemberBooking()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmMemberBooking));
			this.schedule1 = new Janus.Windows.Schedule.Schedule();
			this.ctmSchedule = new System.Windows.Forms.ContextMenu();
			this.ctmNewApp = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.ctmDelete = new System.Windows.Forms.MenuItem();
			this.ctmTimeNavigator = new System.Windows.Forms.ContextMenu();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.sixtyminutes = new System.Windows.Forms.MenuItem();
			this.thirtyminutes = new System.Windows.Forms.MenuItem();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
			this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
			this.calendarCombo1 = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.label1 = new System.Windows.Forms.Label();
			this.btnPageSetup = new Janus.Windows.EditControls.UIButton();
			this.btnSave = new Janus.Windows.EditControls.UIButton();
			this.printPrvDlg = new System.Windows.Forms.PrintPreviewDialog();
			this.schedulePrintDocument1 = new Janus.Windows.Schedule.SchedulePrintDocument();
			this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
			((System.ComponentModel.ISupportInitialize)(this.schedule1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
			this.uiGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
			this.uiGroupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// schedule1
			// 
			this.schedule1.Date = new System.DateTime(2007, 8, 27, 0, 0, 0, 0);
			this.schedule1.Dates.Add(new System.DateTime(2007, 8, 27, 0, 0, 0, 0));
			this.schedule1.DayFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.schedule1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.schedule1.FirstVisibleTime = System.TimeSpan.Parse("09:00:00");
			this.schedule1.FlatBorderColor = System.Drawing.SystemColors.Control;
			this.schedule1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.schedule1.GridLineColor = System.Drawing.SystemColors.ActiveBorder;
			this.schedule1.Location = new System.Drawing.Point(0, 0);
			this.schedule1.Name = "schedule1";
			this.schedule1.Size = new System.Drawing.Size(664, 398);
			this.schedule1.TabIndex = 0;
			this.schedule1.TimeFormat = Janus.Windows.Schedule.TimeFormat.HHMM;
			this.schedule1.VisualStyle = Janus.Windows.Schedule.VisualStyle.Office2003;
			this.schedule1.WorkEndTime = System.TimeSpan.Parse("19:00:00");
			this.schedule1.Reminder += new Janus.Windows.Schedule.AppointmentEventHandler(this.schedule1_Reminder);
			this.schedule1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.schedule1_MouseDown);
			this.schedule1.AppointmentDoubleClick += new Janus.Windows.Schedule.AppointmentEventHandler(this.schedule1_AppointmentDoubleClick);
			// 
			// ctmSchedule
			// 
			this.ctmSchedule.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.ctmNewApp,
																						this.menuItem4,
																						this.ctmDelete});
			// 
			// ctmNewApp
			// 
			this.ctmNewApp.Index = 0;
			this.ctmNewApp.Text = "新预约";
			this.ctmNewApp.Click += new System.EventHandler(this.ctmNewApp_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 1;
			this.menuItem4.Text = "-";
			// 
			// ctmDelete
			// 
			this.ctmDelete.Index = 2;
			this.ctmDelete.Text = "删除";
			this.ctmDelete.Click += new System.EventHandler(this.ctmDelete_Click);
			// 
			// ctmTimeNavigator
			// 
			this.ctmTimeNavigator.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.menuItem7,
																							 this.menuItem6,
																							 this.sixtyminutes,
																							 this.thirtyminutes});
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 0;
			this.menuItem7.Text = "新预约";
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 1;
			this.menuItem6.Text = "-";
			// 
			// sixtyminutes
			// 
			this.sixtyminutes.Index = 2;
			this.sixtyminutes.Text = "60 分钟";
			this.sixtyminutes.Click += new System.EventHandler(this.ContextMenu_Click);
			// 
			// thirtyminutes
			// 
			this.thirtyminutes.Checked = true;
			this.thirtyminutes.Index = 3;
			this.thirtyminutes.Text = "30 分钟";
			this.thirtyminutes.Click += new System.EventHandler(this.ContextMenu_Click);
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox1.Location = new System.Drawing.Point(0, 470);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(664, 40);
			this.uiGroupBox1.TabIndex = 176;
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// uiGroupBox2
			// 
			this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox2.Controls.Add(this.schedule1);
			this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox2.Location = new System.Drawing.Point(0, 72);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(664, 398);
			this.uiGroupBox2.TabIndex = 177;
			this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// uiGroupBox3
			// 
			this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox3.Controls.Add(this.calendarCombo1);
			this.uiGroupBox3.Controls.Add(this.label1);
			this.uiGroupBox3.Controls.Add(this.btnPageSetup);
			this.uiGroupBox3.Controls.Add(this.btnSave);
			this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
			this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
			this.uiGroupBox3.Name = "uiGroupBox3";
			this.uiGroupBox3.Size = new System.Drawing.Size(664, 72);
			this.uiGroupBox3.TabIndex = 178;
			this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// calendarCombo1
			// 
			this.calendarCombo1.BindableValue = new System.DateTime(2011, 2, 25, 0, 0, 0, 0);
			this.calendarCombo1.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
			this.calendarCombo1.DropDownCalendar.Name = "";
			this.calendarCombo1.DropDownCalendar.Size = new System.Drawing.Size(164, 168);
			this.calendarCombo1.DropDownCalendar.TabIndex = 0;
			this.calendarCombo1.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2000;
			this.calendarCombo1.Location = new System.Drawing.Point(168, 24);
			this.calendarCombo1.Name = "calendarCombo1";
			this.calendarCombo1.Size = new System.Drawing.Size(144, 21);
			this.calendarCombo1.TabIndex = 16;
			this.calendarCombo1.Value = new System.DateTime(2011, 2, 25, 0, 0, 0, 0);
			this.calendarCombo1.CloseUp += new System.EventHandler(this.calendarCombo1_CloseUp);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(96, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 18;
			this.label1.Text = "选择日期：";
			// 
			// btnPageSetup
			// 
			this.btnPageSetup.ImageSize = new System.Drawing.Size(20, 20);
			this.btnPageSetup.Location = new System.Drawing.Point(456, 24);
			this.btnPageSetup.Name = "btnPageSetup";
			this.btnPageSetup.ShowFocusRectangle = false;
			this.btnPageSetup.Size = new System.Drawing.Size(88, 26);
			this.btnPageSetup.TabIndex = 17;
			this.btnPageSetup.Text = "页面设置";
			this.btnPageSetup.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnPageSetup.Click += new System.EventHandler(this.btnPageSetup_Click);
			// 
			// btnSave
			// 
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
			this.btnSave.Location = new System.Drawing.Point(352, 23);
			this.btnSave.Name = "btnSave";
			this.btnSave.ShowFocusRectangle = false;
			this.btnSave.Size = new System.Drawing.Size(96, 26);
			this.btnSave.TabIndex = 15;
			this.btnSave.Text = "打 印";
			this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// printPrvDlg
			// 
			this.printPrvDlg.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPrvDlg.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPrvDlg.ClientSize = new System.Drawing.Size(400, 300);
			this.printPrvDlg.Document = this.schedulePrintDocument1;
			this.printPrvDlg.Enabled = true;
			this.printPrvDlg.Icon = ((System.Drawing.Icon)(resources.GetObject("printPrvDlg.Icon")));
			this.printPrvDlg.Location = new System.Drawing.Point(22, 29);
			this.printPrvDlg.MinimumSize = new System.Drawing.Size(375, 250);
			this.printPrvDlg.Name = "printPrvDlg";
			this.printPrvDlg.TransparencyKey = System.Drawing.Color.Empty;
			this.printPrvDlg.Visible = false;
			// 
			// schedulePrintDocument1
			// 
			this.schedulePrintDocument1.DocumentName = "";
			this.schedulePrintDocument1.EndTime = System.TimeSpan.Parse("19:00:00");
			this.schedulePrintDocument1.FooterLeft = "示例门店";
			this.schedulePrintDocument1.FooterRight = "2011-02-15";
			this.schedulePrintDocument1.Schedule = this.schedule1;
			this.schedulePrintDocument1.StartTime = System.TimeSpan.Parse("09:00:00");
			this.schedulePrintDocument1.WeekFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			// 
			// pageSetupDialog1
			// 
			this.pageSetupDialog1.Document = this.schedulePrintDocument1;
			// 
			// fmMemberBooking
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(664, 510);
			this.Controls.Add(this.uiGroupBox2);
			this.Controls.Add(this.uiGroupBox1);
			this.Controls.Add(this.uiGroupBox3);
			this.Name = "fmMemberBooking";
			this.Text = "顾客预约登记";
			this.Load += new System.EventHandler(this.fmMemberBooking_Load);
			((System.ComponentModel.ISupportInitialize)(this.schedule1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
			this.uiGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
			this.uiGroupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The schedule and the date picker both start at the current moment. The CloseUp handler
		/// is then called directly with null arguments, which it never reads, so the day's bookings
		/// are loaded when the form opens.
		/// </summary>
		private void fmMemberBooking_Load(object sender, System.EventArgs e)
		{
			this.schedule1.Date=System.DateTime.Now;
			this.calendarCombo1.Value =System.DateTime.Now;
			calendarCombo1_CloseUp(null,null);
		}

		private void schedule1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			switch(e.Button)
			{
				case MouseButtons.Right	:	
					// The context menu is swapped here on mouse down. A click on the time
					// navigator gets the interval menu, and a click anywhere else gets the
					// new/delete menu.
					if (schedule1.HitTest( e.X, e.Y ) == HitTest.TimeNavigator)
						schedule1.ContextMenu = this.ctmTimeNavigator;
					else
						schedule1.ContextMenu = this.ctmSchedule;
					break;
			}
		}

		private void ContextMenu_Click(object sender, System.EventArgs e)
		{
			// Both items are unchecked first, so the pair behaves like radio buttons and only the
			// clicked interval stays checked.
			this.sixtyminutes.Checked = false;
			this.thirtyminutes.Checked= false;
			if (sender == (object)sixtyminutes)
			{
				this.schedule1.Interval = Interval.SixtyMinutes;
				this.sixtyminutes.Checked = true;
			}
			else if (sender == (object)thirtyminutes)
			{
				this.schedule1.Interval = Interval.ThirtyMinutes;
				this.thirtyminutes.Checked =true;
			}
		}

		private void ctmNewApp_Click(object sender, System.EventArgs e)
		{
			// The selected span becomes the new booking's start and length; for example, selecting
			// 10:00 to 11:00 gives a duration of one hour.
			DateTime selDate = schedule1.SelectedDays.Start;
			TimeSpan duration = schedule1.SelectedDays.End.Subtract( selDate );
			CreateNewAppointment(selDate, duration , null);
		}
		private void ctmDelete_Click(object sender, System.EventArgs e)
		{
			int iDelete;
			// The loop walks from the last index down to 0, so removing an item never shifts the
			// indices still to be visited. An appointment with a null Tag did not come from the
			// query and is only removed from the view.
			for(iDelete=this.schedule1.SelectedAppointments.Count-1 ;iDelete >= 0 ;--iDelete  )
			{
				if(this.schedule1.SelectedAppointments[iDelete].Tag!=null)
				{
					DataRow riDelete=(DataRow)this.schedule1.SelectedAppointments[iDelete].Tag;
					string sqliDelete	="Delete From MemberBooking Where ";
					sqliDelete+="编号 =";
					sqliDelete+=riDelete["编号"].ToString();
					this.dBo.ExecSQLNonQuery(sqliDelete);
				}
				this.schedule1.Appointments.Remove(schedule1.SelectedAppointments[iDelete]);
			}
		}

		/// <summary>
		/// A null appointment means a new booking; otherwise the existing one is passed for
		/// editing. The wait cursor covers the time the register form is working.
		/// </summary>
		private void CreateNewAppointment(DateTime date, TimeSpan duration, 
			ScheduleAppointment appointment)
		{
			this.Cursor = Cursors.WaitCursor;
			fmMemberBookingRegister NewAppForm = new fmMemberBookingRegister();
			NewAppForm.CreateAppointmentForm(this.schedule1, 
				date, duration, appointment);
			this.Cursor = Cursors.Default;
		}

		private void schedule1_AppointmentDoubleClick(object sender, Janus.Windows.Schedule.AppointmentEventArgs e)
		{
			ScheduleAppointment appointment = e.Appointment;
			CreateNewAppointment(appointment.StartTime, appointment.Duration, appointment);
		}		
		
		private void schedule1_Reminder(object sender, 
			Janus.Windows.Schedule.AppointmentEventArgs e)
		{		
			// The message appears only if the start time is still ahead, so reminders for bookings
			// that have already started stay silent.
			TimeSpan dueTime = e.Appointment.StartTime.Subtract( DateTime.Now );
			if( dueTime > TimeSpan.Zero ){
				MyMessageBox msgBox=new MyMessageBox("预约提醒！",
					GetDueTimeText(dueTime) + e.Appointment.Text);
				msgBox.ShowDialog();
			}

		}
		/// <summary>
		/// Only the largest non-zero unit is reported, truncated. For example, 1 h 20 min gives
		/// "还有1 时预约到期\n", and 14 min 50 s gives "还有14 分预约到期\n".
		/// </summary>
		private string GetDueTimeText(TimeSpan dueTime)
		{
			string str = "还有";
			if ( Math.Abs( dueTime.Days ) > 0 )
				str += Math.Abs( dueTime.Days ).ToString() + " 日";
			else if ( Math.Abs( dueTime.Hours ) > 0 )
				str += Math.Abs( dueTime.Hours ).ToString() + " 时";
			else
				str += Math.Abs( dueTime.Minutes ).ToString() + " 分";
			str +="预约到期\n";
			return str;
		}

		private void btnPageSetup_Click(object sender, System.EventArgs e)
		{
			this.pageSetupDialog1.ShowDialog();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// The left footer is replaced with the configured company name each time the preview
			// opens.
			this.schedulePrintDocument1.FooterLeft=csBasicConfig.strCompanyName;
			this.printPrvDlg.ShowDialog();
		}

		private void calendarCombo1_CloseUp(object sender, System.EventArgs e)
		{
			this.schedule1.Date=this.calendarCombo1.Value;
			this.schedule1.Appointments.Clear();

			// The query uses # date literals with both bounds inclusive, so a booking at exactly
			// midnight of the next day is also loaded.
			string sqlSelect="Select * From MemberBooking where 预约时间 >="+"#"+this.schedule1.Date.ToString("yyyy-MM-dd HH:mm:ss")+"# And 预约时间 <="+"#"+this.schedule1.Date.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss")+"#";
			DataTable dtableSelect=this.dBo.ExecSQLQuery(sqlSelect);
			for(int iSelect=0 ;iSelect < dtableSelect.Rows.Count ;++iSelect  )
			{
				DateTime timeSelect=System.Convert.ToDateTime(dtableSelect.Rows[iSelect]["预约时间"].ToString());
				ScheduleAppointment appSelect= new ScheduleAppointment();
				// Every booking is drawn as 30 minutes long, whatever length was entered.
				appSelect.Move(timeSelect, timeSelect.AddMinutes(30) );
				appSelect.Text="["+dtableSelect.Rows[iSelect]["顾客姓名"].ToString()+"]";
				appSelect.Text+="["+dtableSelect.Rows[iSelect]["手机号码"].ToString()+"]";
				appSelect.Text+=" 预约项目:"+dtableSelect.Rows[iSelect]["项目名称"].ToString();
				appSelect.Text+=" 预约员工:"+dtableSelect.Rows[iSelect]["预约员工"].ToString();
				appSelect.Text+=" 预约房号:"+dtableSelect.Rows[iSelect]["房号"].ToString();
				appSelect.Description=dtableSelect.Rows[iSelect]["备注"].ToString();
				// The source row kept here is what ctmDelete_Click uses to find the database
				// record.
				appSelect.Tag=dtableSelect.Rows[iSelect];
				appSelect.FormatStyle.BackColor=Color.White;
				appSelect.BorderColor =Color.Red;
				appSelect.FormatStyle.ForeColor =Color.Black;
				// Sets the reminder to fire 15 minutes before the start time.
				appSelect.Reminder.ReminderInterval = new TimeSpan(0,15,0);	// 15 minine;
				appSelect.Reminder.Enabled = true;
				// The appointment is added only if it is not already attached to a schedule.
				if(appSelect.Schedule==null) this.schedule1.Appointments.Add( appSelect );;
			}
		}
	}
}
