using System;
using Microsoft.Ink;
using System.Drawing;

namespace TheWriteStuff
{
	/// <summary>
	/// Summary description for CompareLetters.
	/// </summary>
	public class CompareLetters
	{
		private int bottom_line = 7100;
		public CompareLetters() {}


		public bool check_slope(Point a, Point b, double min, double max)
		{
			// Slope uses a.X - b.X as the run, so in ink coordinates (Y grows downward) a stroke
			// rising to the right gives a positive value. Equal X gives infinity or NaN, which
			// fails both bounds only when NaN.
			double slope = Convert.ToDouble(b.Y - a.Y) / Convert.ToDouble(a.X - b.X);
			if (slope > max)
				return false;
			if (slope < min)
				return false;
			return true;
		}


		/// <summary>
		/// Evals incoming l
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public int l(Strokes s)
		{
			// The letter is checked as an up stroke followed by a down stroke, 8 samples each.
			int num_segments = 2;
			int num_sample_points = 8;
			int retN;
			string[] returnAngle = new string[10];
				
			// With no stroke there is no start point: -1, as from get_segments.
			if (s.Count == 0)
				return -1;
			Stroke stroke = s.Ink.Strokes[0];

			Point[] p = stroke.GetPoints();
			Segment[] segments = new Segment[num_segments];
			
			retN = get_segments(p, ref segments, num_segments, num_sample_points, true);

			Console.Write("get_segments Res = {0}\n", retN);
			if (retN == -2)
				Console.Write("Too far from bottom line\n");
				else
				Console.Write("Close to bl\n");
			
			
			if (retN == -1)
				Console.Write("Returned -1\n");
			if (retN == -3)
				Console.Write("Array length less then 500 ret -3\n");
			// Negative results from get_segments pass straight to the caller: -1 no start point,
			// -2 too far from the baseline, -3 segment too short.
			if (retN < 0)
				return retN;

			Console.Write("got to slope checckers\n");
			// checks slopes 
			if (!array_within_slope_bounds(segments[0].point_array, 0.1, double.MaxValue, 0, 3))
			{
				Console.Write("points 0 to 3 fail\n");
				return -1;
			}
			if (!array_within_slope_bounds(segments[0].point_array, double.MinValue, -0.1, 6, 7))
			{
				Console.Write("points 6 yo 7fail\n");
				return -1;
			}
			if (!array_within_slope_bounds(segments[1].point_array, double.MinValue, -0.3, 1, 7))
			{
				Console.Write("seg 2vpoints 0 to 7 fail\n");
				return -1;
			}
            


			return retN;
		}
		
		
		private void center_array_at_point(ref Point[] array, Point start){}
				
		public int eval(InkCollector c, string evalLetter)
		{
			Strokes mystrokes = c.Ink.Strokes;
			// An empty box has no packets, so it scores as too few packets do: -1.
			if (mystrokes.Count == 0)
				return -1;
			Stroke s = mystrokes.Ink.Strokes[0];
			if (evalLetter.Equals("l"))
			{
			}
			int[] packetarray = s.GetPacketValuesByProperty(PacketProperty.NormalPressure);
			int num = 0;
			int i;
			// Skips the first and last 10 pressure packets. With fewer than 21 packets the loop
			// never runs, i stays 0 and the result is -1.
			for (i = 0; i < packetarray.Length-20; i++)
			{
				num += packetarray[i + 10];
			}

			// Average pressure above 253 over the counted packets returns -2, otherwise -1.
			if (num > (i * 253))
			{
				return -2;
			}
			return -1;
		}
		public int get_middle_point(Point[] array, int start, ref Point mid_point)
		{
			return -1;

		}
		// returns index of stroke
		public int check_tail_i(Point[] array)
		{
			int i;
			// Starts at 351 so any point that passed the 350 check can become the closest.
			int closest_dif = 351;
			int first_index = -1;
			
			int num_pts = array.Length;
			double array_total_length = 0;

			for (i = 0; i < num_pts - 1; ++i)
			{
				// A point more than 350 units below the baseline rejects the whole stroke with -2,
				// before any slope test.
				if ((array[i].Y) - bottom_line > 350)
				{
					int below_bottom_line = (array[i].Y) - bottom_line;
					Console.Write("{0} = {1} - {2}\n", Convert.ToString(below_bottom_line), array[i].Y, bottom_line);
					return -2; 
				}



				// Process segments of num_pts
				double slope = Convert.ToDouble(array[i+1].Y - array[i].Y) / Convert.ToDouble(array[i].X - array[i+1].X);
				
				// NaN (repeated point), infinite (vertical step) and shallow or falling steps
				// under 0.1 are skipped, so only rising steps can become the start point.
				if (Double.IsNaN(slope) || Double.IsInfinity(slope) || (slope < 0.1))
				{
					Console.Write("i= {1} slope {0}\n ", i, Convert.ToString(slope));
				}
				else
				{
					// Keeps the rising point nearest the baseline; the first rising point that is
					// farther than the best so far ends the search and returns the best index.
					if ((Math.Abs(array[i].Y - bottom_line)) < closest_dif)
					{
						closest_dif = (Math.Abs(array[i].Y- bottom_line));
						first_index = i;

					}

					else if (Math.Abs(array[i].Y - bottom_line) > closest_dif)
					{
						Console.Write(" Y at 0 ={0} , Y at 1 {0}, bl ={2}\n", array[0].Y, array[1].Y, bottom_line);
						Console.Write("old closest = {0} index = {1}\n", closest_dif, first_index);
						Console.Write("new closest = {0} index = {1}\n",Math.Abs(array[i].Y - bottom_line),  i);
						Console.Write("Returning i = {0}\n", first_index);
						if (first_index >= 0)
							Console.Write("Y at i = {0}, slope = {1} \n", array[first_index].Y, slope);
						else
							Console.Write("i = -1 , slope = {0}\n", slope);

						Console.Write("first Y ARRay 0 = {0}\n", array[0].Y);
						return first_index;
					}

                    array_total_length += distance(array[i], array[i + 1]);
				}
			}
			Console.Write("tot_points = {0} ret i = -1\n", num_pts, i);
			return -1;
		}

		/// <summary>
		/// Gets each segments 
		/// MATH
		/// </summary>
		/// <param name="array"></param>
		/// <param name="segments"></param>
		/// <param name="num_segments"></param>
		/// <param name="num_sample_points"></param>
		/// <param name="ignore_tail"></param>
		/// <returns></returns>
		public int get_segments(Point[] array, ref Segment[] segments, int num_segments, int num_sample_points, bool ignore_tail)
		{
            int i, lb, j, tot_points, k, first_index;
			double distTrav, totalDist;
			bool direction = true;
			int num_pts = array.Length;
			first_index = 0;
			// Stores the segments
			segments = new Segment[num_segments];
			// Array holds the sloped at each sample point_array
			// Used to check slope agains what is expected
			double[] slope;
			// Array for each end of line
			Line[] limitSegs;
			// Array that stores each segments point_array
			Point[] linePointArray;

		
			// Segments alternate direction: the first runs until the pen turns downward, the next
			// until it turns back up. Each segment starts where the previous one ended.
			for (j = 0; j < num_segments; ++j)
			{
				
				slope = new double[num_sample_points];
				limitSegs = new Line[num_sample_points];
				linePointArray = new Point[num_sample_points];
				totalDist = 0;
				if (ignore_tail && j == 0)
				{
					first_index = check_tail_i(array);
					Console.Write("first_index returned by checK_tail = {0}\n", first_index);
				}
				else
				{
					Console.Write("brea point\n");
				}
				// For j > 0, first_index holds the previous segment's end, so these checks only
				// act on the first pass.
				if (first_index == -2)
				{
					Console.Write("get_segments returning -2\n");
					return -2;
				}

				if (first_index == -1)
				{
					Console.Write("get_segments returning -1\n");
					return -1;
				}
				// Calculate the total distance in this curve
				if (j == 0)
					lb = 12;
				else
					lb = 8;
				for (i = first_index; i < num_pts - 1; ++i)
				{
					if (direction)
					{// Check if we are going down
						// Needs 100 units of travel before a turn counts, so small jitter near the
						// start does not end the segment.
						if (array[i].Y < array[i+1].Y && totalDist > 100)
							break;
					}
					else
						// Get going up
					{
						if ((i > first_index + lb) && ((array[i].Y > array[i+1].Y) && (totalDist > 300))  )
							break;
					}
					
					totalDist += distance(array[i], array[i + 1]);
				}
				// A segment shorter than 300 units fails the whole letter with -3.
				if (totalDist < 300)	
					return -3;

				// Calculate the middle point of segment 
				get_middle_point(array, first_index, ref segments[j].middle_point);
				tot_points = i;
				
				distTrav = 0;
				// Spacing that puts num_sample_points samples over the segment, e.g. 700 units
				// with 8 samples gives one every 100.
				double sample_distance = totalDist / (num_sample_points - 1);
				
				// MATH
				// Start retrieveing sample points
				for (i = first_index , k = 0; i <= tot_points; ++i)
				{
                    if (k == num_sample_points)
                        break;

					distTrav += distance(array[i], array[i + 1]);
					if (distTrav >= (sample_distance * k))
					{
						slope[k] = Convert.ToDouble(array[i+1].Y - array[i].Y) / Convert.ToDouble(array[i].X - array[i+1].X);
						limitSegs[k] = new Line(array[i], array[i + 1]);
						linePointArray[k] = array[i];
						++k;
					}
				}
				direction = !direction;
				first_index = tot_points;
				segments[j] = new Segment(linePointArray);

			}

			return 1;
		}
		/// <summary>
		/// Calc's angle between 2 lines
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		private double calculate_angle(Line first, Line second)
		{
			double a, b, c, d, e;
			a = first.EndPoint.X - first.BeginPoint.X;//first end
			b = first.EndPoint.Y - first.BeginPoint.Y;
			c = second.EndPoint.X - second.BeginPoint.X;
			d = second.EndPoint.Y - second.BeginPoint.Y;
			// Cosine of the angle between the two direction vectors. A zero-length line divides by
			// zero and gives NaN.
			e = (a * c + b * d) / (Math.Sqrt(a * a + b * b) * Math.Sqrt(c * c + d * d));
			return Math.Acos(e);

		}
		//Distance forumlua
		private double distance(Point A, Point B)
		{
			double C = Convert.ToDouble(A.X - B.X);
			double D = Convert.ToDouble(A.Y - B.Y);

			double dist = Math.Sqrt(Math.Pow(C, 2) + Math.Pow(D, 2));
			return dist;
		}
		/// <summary>
		/// Looks for slopes that are out of bounds on segments sent in
		/// </summary>
		/// <param name="array"></param>
		/// <param name="min_slope"></param>
		/// <param name="max_slope"></param>
		/// <param name="start"></param>
		/// <param name="end"></param>
		/// <returns></returns>
		private bool array_within_slope_bounds(Point[] array, double min_slope, double max_slope, int start, int end)
		{
			for (int i = start; i < end; ++i)
			{
				// Check each slope within arrays index
				double slope = Convert.ToDouble(array[i + 1].Y - array[i].Y) / Convert.ToDouble(array[i].X - array[i + 1].X);
				// NaN is allowed only when the range spans both signs. An infinity is allowed only
				// on the side the range is open toward.
				if ((min_slope < 0) && (max_slope > 0) && (Double.IsNaN(slope)))
					continue;
				if ((max_slope > 0) && Double.IsPositiveInfinity(slope))
					continue;
				if ((min_slope < 0) && Double.IsNegativeInfinity(slope))
					continue;
				if (Double.IsNaN(slope) || slope < min_slope)
					return false;
				if (slope > max_slope)
					return false;

			} // for

			return true;
		}
	// Struct that hold segment and middle point
		public struct Segment
		{
			public Point[] point_array;
			public Point middle_point;

			public Segment(Point[] point_array)
			{
				this.point_array = point_array;
				this.middle_point = new Point(0, 0);
			}
		};



	}
 }
