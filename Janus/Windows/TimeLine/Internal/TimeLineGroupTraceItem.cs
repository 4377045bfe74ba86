/*
 * Plain mutable holder pairing a width with a streak count, with no logic beyond storage.
 */
namespace Janus.Windows.TimeLine.Internal
{
	internal class TimeLineGroupTraceItem
	{
		double _width;
		int _streakCount;
		public double Width
		{
			get	{return _width;}
			set	{_width = value;}
		}
		public int StreakCount
		{
			get	{return _streakCount;}
			set	{_streakCount = value;}
		}
	}
}
