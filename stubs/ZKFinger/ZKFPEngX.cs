// Stand-in for the ZKFinger SDK fingerprint engine (ActiveX ZKFPEngXControl.ZKFPEngX, Biokey.ocx)
// and its USB sensor: the coclass and event interfaces 005 lacks (ZKFPEngX, IZKFPEngXEvents,
// IZKFPEngXEvents_Event) and the Windows Forms host 008's AxZKFPEngXEventMulticaster calls
// (AxZKFPEngX; a plain Control, since Mono's AxHost cannot create its window).
// The sensor: after InitEngine, a finger is put on it by writing the file "finger.txt" beside the
// program; its text names the finger (for example "张三 右手食指"). The sensor takes the finger
// off by deleting the file. The template of a finger is the Base64 SHA-1 of its text, so the same
// finger always gives the same template; templates match when their strings are equal.
namespace ZKFPEngXControl
{
	public interface IZKFPEngXEvents
	{
		void OnCapture(bool actionResult, object aTemplate);
		void OnEnroll(bool actionResult, object aTemplate);
	}

	public interface IZKFPEngXEvents_Event
	{
	}

	public interface ZKFPEngX : IZKFPEngX, IZKFPEngXEvents_Event
	{
	}
}

namespace AxZKFPEngXControl
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Security.Cryptography;
	using System.Text;
	using System.Windows.Forms;

	public class AxZKFPEngX : Control
	{
		private ZKFPEngXControl.IZKFPEngXEvents sink;
		private Timer sensor = new Timer();
		private Hashtable cacheDBs = new Hashtable();
		private int lastCacheDB = 0;
		private int enrollLeft = 0;
		private string enrollTemplate;
		private string lastTemplate = "";

		public event IZKFPEngXEvents_OnCaptureEventHandler OnCapture;
		public event IZKFPEngXEvents_OnEnrollEventHandler OnEnroll;

		public AxZKFPEngX()
		{
			sink = new AxZKFPEngXEventMulticaster(this);
			sensor.Interval = 100;
			sensor.Tick += new EventHandler(sensor_Tick);
		}

		/// <summary>0: the sensor is ready. An enrolment takes three presses of the same finger.</summary>
		public int InitEngine() { sensor.Start(); return 0; }
		public void EndEngine() { sensor.Stop(); }
		public void BeginEnroll() { enrollLeft = 3; enrollTemplate = null; }
		public string GetTemplateAsString() { return lastTemplate; }

		public int CreateFPCacheDB() { cacheDBs[++lastCacheDB] = new Hashtable(); return lastCacheDB; }
		public void FreeFPCacheDB(int fpcHandle) { cacheDBs.Remove(fpcHandle); }
		public int AddRegTemplateStrToFPCacheDB(int fpcHandle, int FPID, string ARegTemplateStr)
		{
			((Hashtable)cacheDBs[fpcHandle])[FPID] = ARegTemplateStr;
			return 1;
		}
		/// <summary>The id of the template that matches, or -1.</summary>
		public int IdentificationInFPCacheDB(int fpcHandle, object pVerTemplate, ref int Score, ref int ProcessedFPNumber)
		{
			ProcessedFPNumber = 0;
			foreach (DictionaryEntry reg in (Hashtable)cacheDBs[fpcHandle])
			{
				ProcessedFPNumber++;
				if ((string)reg.Value == (string)pVerTemplate)
				{
					Score = 100;
					return (int)reg.Key;
				}
			}
			return -1;
		}

		private void sensor_Tick(object sender, EventArgs e)
		{
			string strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "finger.txt");
			if (!File.Exists(strFile))
				return;
			string strFinger = File.ReadAllText(strFile).Trim();
			File.Delete(strFile);
			string strTemplate = Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(strFinger)));
			if (enrollLeft > 0)
			{
				if (enrollTemplate == null)
					enrollTemplate = strTemplate;
				bool bSame = strTemplate == enrollTemplate;
				enrollLeft = bSame ? enrollLeft - 1 : 0;
				if (!bSame || enrollLeft == 0)
				{
					lastTemplate = bSame ? strTemplate : "";
					sink.OnEnroll(bSame, lastTemplate);
				}
			}
			else
			{
				lastTemplate = strTemplate;
				sink.OnCapture(true, strTemplate);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				sensor.Dispose();
			base.Dispose(disposing);
		}

		internal void RaiseOnOnFingerLeaving(object sender, EventArgs e) { }
		internal void RaiseOnOnFingerTouching(object sender, EventArgs e) { }
		internal void RaiseOnOnEnrollToFile(object sender, IZKFPEngXEvents_OnEnrollToFileEvent e) { }
		internal void RaiseOnOnCaptureToFile(object sender, IZKFPEngXEvents_OnCaptureToFileEvent e) { }
		internal void RaiseOnOnCapture(object sender, IZKFPEngXEvents_OnCaptureEvent e) { if (OnCapture != null) OnCapture(sender, e); }
		internal void RaiseOnOnEnroll(object sender, IZKFPEngXEvents_OnEnrollEvent e) { if (OnEnroll != null) OnEnroll(sender, e); }
		internal void RaiseOnOnImageReceived(object sender, IZKFPEngXEvents_OnImageReceivedEvent e) { }
		internal void RaiseOnOnFeatureInfo(object sender, IZKFPEngXEvents_OnFeatureInfoEvent e) { }
	}
}
