using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace elvetra.Tests
{
	public class DeviceTests
	{
		static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

		static void Pump(Func<bool> done)
		{
			DateTime start = DateTime.Now;
			while (!done() && DateTime.Now - start < TimeSpan.FromSeconds(10))
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>Puts a finger on the stand-in sensor and waits till it has been read.</summary>
		static void Press(string finger)
		{
			string file = Path.Combine(Dir, "finger.txt");
			File.WriteAllText(file, finger);
			Pump(() => !File.Exists(file));
		}

		[Fact]
		public void FingerprintEnrolledIsIdentified()
		{
			string template = null;
			fmBeginEnroll enroll = new fmBeginEnroll();
			enroll.eventEndRoll += delegate(string t) { template = t; };
			enroll.Show();
			Press("张三 右手食指");
			Press("李四 右手拇指");
			Assert.Null(template);
			for (int i = 0; i < 3; i++)
				Press("张三 右手食指");
			Assert.False(string.IsNullOrEmpty(template));
			Assert.True(enroll.IsDisposed);

			int number = -2;
			fmIdentification identify = new fmIdentification(new int[] { 0, 1 }, new string[] { "", template });
			identify.eventEndIdentification += delegate(int n) { number = n; };
			identify.Show();
			Press("李四 右手拇指");
			Assert.Equal(-2, number);
			Press("张三 右手食指");
			Assert.Equal(1, number);
		}

		[Fact]
		public void AmountInChineseCapitals()
		{
			DecimalToUpper d = new DecimalToUpper();
			Assert.Equal("壹仟零伍元整", d.ToUpper(1005m));
			Assert.Equal("壹亿零壹万元整", d.ToUpper(100010000m));
			Assert.Equal("壹仟贰佰叁拾肆元伍角陆分", d.ToUpper(1234.56m));
			Assert.Equal("壹拾元伍角整", d.ToUpper(10.5m));
			Assert.Equal("壹元零陆分", d.ToUpper(1.06m));
			Assert.Equal("零元整", d.ToUpper(0m));
		}

		[Fact]
		public void M1CardIssuedIsReadBack()
		{
			string card = Path.Combine(Dir, "card.m1");
			File.Delete(card);
			Assert.Null(new csM1Card(1, 8).ReadCardNumber());
			Assert.Equal(2, new csM1Card(1, 8).WriteCardNumber("00000001"));
			File.WriteAllBytes(card, new byte[0]);
			Assert.Equal(0, new csM1Card(1, 8).WriteCardNumber("00000001"));
			Assert.Equal("00000001", new csM1Card(1, 8).ReadCardNumber());
			Assert.Equal(0, new csM1MHCard(1, 8).WriteCardNumber("00000002"));
			Assert.Equal("00000002", new csM1MHCard(1, 8).ReadCardNumber());
			File.Delete(card);
		}

		[Fact]
		public void WebcamCaptureGivesImageFile()
		{
			using (System.Windows.Forms.Control c = new System.Windows.Forms.Control())
			{
				WebCamera w = new WebCamera(c.Handle, 120, 90);
				w.StartWebCam();
				w.CaptureImage("webcam.bmp");
				w.CloseWebcam();
			}
			using (System.Drawing.Image i = System.Drawing.Image.FromFile("webcam.bmp"))
				Assert.Equal(new System.Drawing.Size(120, 90), i.Size);
		}
	}
}
