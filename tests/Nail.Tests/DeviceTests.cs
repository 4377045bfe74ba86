/*
 * Runs the desk devices through the screens that use them: a card reader chosen by the CardType
 * setting, the fingerprint sensor, the caller-ID line and the webcam. The devices are driven
 * through files beside the program: a card file that must exist before a card can be written,
 * finger text that is pressed onto the sensor, and ring.txt for an incoming call. Dispose closes
 * the windows, clears csBasicConfig.strCardType and deletes both card files, so no test sees
 * another test's card.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using Xunit;
using static elvetra.Tests.Ui;

namespace elvetra.Tests
{
	/// <summary>The devices at the desk (fingerprint, card readers, caller ID, webcam) through the screens that use them, fed through their stand-ins' files.</summary>
	public class DeviceTests : IDisposable
	{
		static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
		readonly csDataBaseOperator dBo;

		public DeviceTests()
		{
			TestDb.Fresh();
			dBo = new csDataBaseOperator();
			dBo.ExecSQLNonQuery("INSERT INTO MemberInfor (顾客编号, 顾客姓名, 顾客性别, 手机号码, 阴历, 积分) VALUES ('M001', '张丽', '女', '13912345678', 0, 0)");
			Dialogs.Reset();
		}

		public void Dispose()
		{
			CloseAll();
			csBasicConfig.strCardType = "";
			File.Delete(Path.Combine(Dir, "card.m1"));
			File.Delete(Path.Combine(Dir, "card.ic"));
		}

		[Theory]
		[InlineData("M1", "card.m1")]
		[InlineData("M1MH", "card.m1")]
		[InlineData("IC", "card.ic")]
		public void CardIssuedIsReadBackAtTopUp(string reader, string card)
		{
			Setting("CardType", reader);
			dBo.ExecSQLNonQuery("INSERT INTO ConsumptionCardClass (类别名称, 类型, 金额, 折扣率, 提成比例, 有效期, 消费提成系数, 发卡积分比例, 充值积分比例) VALUES ('金卡', '储值卡', 1000, 0.8, 0.05, 12, 1, 0.1, 0.1)");
			fmMain main = Login();
			main.openCardRegister("M001");
			var issue = main.OwnedForms.OfType<fmCardRegister>().Single();
			Choose(issue, "mcc_CardClass", "金卡");
			Swipe(issue, "00000001");

			Click(issue, "btnSave");
			// Without the card file the write fails and no card row is saved. Creating the empty
			// file is what lets the second save go through.
			Assert.True(Dialogs.Said("卡无法写入，请检查再试！"));
			Assert.Empty(dBo.ExecSQLQuery("SELECT * FROM ConsumptionCardInfor").Rows);

			File.WriteAllBytes(Path.Combine(Dir, card), new byte[0]);
			Click(issue, "btnSave");
			Assert.True(Dialogs.Said("已经发卡！"));

			main.openCardFill();
			var fill = main.OwnedForms.OfType<fmCardFill>().Single();
			// The Leave handler is called directly. It reads the card just issued and fills in the
			// member and the balance, which is the class amount of 1000.
			Handler(fill, "comCardNumber_Leave");
			Assert.Equal("00000001", Find<Vallalia.Common.comCardNumber>(fill, "comCardNumber").CardNumber);
			Assert.Equal("张丽", Find<EditBox>(fill, "tb_Name").Text);
			Assert.Equal("1000", Find<Label>(fill, "tb_CareMoneyLeftDisp").Text);
		}

		[Fact]
		public void FingerprintEnrolledOnTheMemberIsIdentified()
		{
			fmMain main = Login();
			main.openMemberInforSetting();
			var f = main.OwnedForms.OfType<fmMemberInforSetting>().Single();
			Find<EditBox>(f, "tb_Number").Text = "M100";
			Find<EditBox>(f, "tb_Name").Text = "王敏";
			bool pressed = false, openAfterAnotherFinger = false;
			// Only fmBeginEnroll is taken. The presses are queued with BeginInvoke so they run
			// inside the dialog's own loop, and pressed queues them once even though the timer
			// offers the form on every tick. After a different finger second, two more matching
			// presses still leave the dialog open, and only the fifth press gets a template saved.
			// Returning true keeps Dialogs from closing the form.
			Dialogs.Handle = form =>
			{
				if (!(form is fmBeginEnroll))
					return false;
				if (!pressed)
					form.BeginInvoke(new Action(() =>
					{
						foreach (string finger in new[] { "王敏 右手食指", "张丽 右手拇指", "王敏 右手食指", "王敏 右手食指" })
							Press(finger);
						openAfterAnotherFinger = form.Visible;
						Press("王敏 右手食指");
					}));
				return pressed = true;
			};
			Click(f, "btnBeginEnroll");
			Assert.True(openAfterAnotherFinger);
			Dialogs.Handle = null;
			string template = dBo.ExecSQLQuery("SELECT 指纹1 FROM MemberInfor WHERE 顾客编号 = 'M100'").Rows[0][0].ToString();
			Assert.NotEqual("", template);

			int number = -2;
			// The cache holds an empty template at id 0 and the enrolled one at id 1. An unknown
			// finger leaves number at its starting -2, and the enrolled finger reports id 1.
			fmIdentification identify = new fmIdentification(new int[] { 0, 1 }, new string[] { "", template });
			identify.eventEndIdentification += delegate(int n) { number = n; };
			identify.Show();
			Press("张丽 右手拇指");
			Assert.Equal(-2, number);
			Press("王敏 右手食指");
			Assert.Equal(1, number);
		}

		/// <summary>Rings the stand-in caller-ID line with a number; the call window the main window opened.</summary>
		static fmMemberCall Ring(string number)
		{
			string file = Path.Combine(Dir, "ring.txt");
			File.WriteAllText(file, number);
			// The wait ends once the line has taken the file, and the newest fmMemberCall is the
			// window opened for that ring.
			Pump(() => !File.Exists(file));
			return Application.OpenForms.OfType<fmMemberCall>().Last();
		}

		[Fact]
		public void RingingLineShowsTheCallingMember()
		{
			Setting("CallDevice", "1");
			Login();
			fmMemberCall call = Ring("13912345678");
			Assert.Equal("电话：13912345678", call.Text);
			Assert.Equal("M001", Find<EditBox>(call, "tb_Number").Text);
			Assert.Equal("张丽", Find<EditBox>(call, "tb_Name").Text);

			// A number that no member has still opens a call window, but with an empty member
			// number.
			call = Ring("02087654321");
			Assert.Equal("电话：02087654321", call.Text);
			Assert.Equal("", Find<EditBox>(call, "tb_Number").Text);
		}

		[Fact]
		public void WebcamCaptureFillsTheMemberPhoto()
		{
			fmMain main = Login();
			main.openMemberInforSetting();
			var f = main.OwnedForms.OfType<fmMemberInforSetting>().Single();
			Click(f, "btnCameraPre");
			Click(f, "btnCapturePre");
			PictureBox photo = Find<PictureBox>(f, "pictureBox1");
			// The capture has to put an image the size of the picture box into it.
			Assert.Equal(photo.Size, photo.Image.Size);
		}
	}
}
