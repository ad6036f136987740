using System.Drawing;

namespace TheWriteStuff
{
	/// <summary>
	/// A line between two ink points, as CompareLetters samples them.
	/// </summary>
	public class Line
	{
		public Point BeginPoint;
		public Point EndPoint;

		public Line(Point begin, Point end)
		{
			BeginPoint = begin;
			EndPoint = end;
		}
	}
}
