using System.IO;
using System.Media;

namespace elvetra
{
	/// <summary>
	/// csPlaySound 播放提示声音。
	/// </summary>
	public class csPlaySound
	{
		/// <summary>
		/// 在后台播放一个 wav 文件；文件不存在时不播放（不出错）
		/// </summary>
		public static void PlayWav(string strFileName)
		{
			// Null, missing or invalid paths play nothing. Play returns at once while the sound
			// continues.
			if (File.Exists(strFileName))
				new SoundPlayer(strFileName).Play();
		}
	}
}
