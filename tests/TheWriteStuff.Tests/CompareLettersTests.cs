/*
 * Each test builds its strokes from pixel points. walk turns a start point and step sizes into a
 * polyline, and collect replays it as one drag on a bare Panel through the stub collector. Each
 * test then checks the integer code the CompareLetters check returns.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Ink;
using TheWriteStuff;
using Xunit;

namespace TheWriteStuff.Tests
{
	// The grading rules of CompareLetters, fed strokes drawn with the mouse (pixels at 96 DPI,
	// about 26.5 ink units each; the baseline 7100 is near pixel 268).
	public class CompareLettersTests
	{
		private CompareLetters comp = new CompareLetters();

		private InkCollector collect(params Point[] points)
		{
			Panel box = new Panel();
			InkCollector c = new InkCollector(box);
			// The stub ignores presses while the collector is disabled, so Enabled must be set
			// before drawing.
			c.Enabled = true;
			TutorialTests.draw(box, points);
			return c;
		}

		private static Point[] walk(Point start, params Size[] steps)
		{
			// Each step adds to the previous point: walk((0,0), (1,2), (3,0)) gives (0,0), (1,2),
			// (4,2).
			Point[] points = new Point[steps.Length + 1];
			points[0] = start;
			for (int i = 0; i < steps.Length; ++i)
				points[i + 1] = points[i] + steps[i];
			return points;
		}

		[Fact]
		public void l_passes_an_up_stroke_looping_into_a_down_stroke()
		{
			Size up = new Size(10, -10), down = new Size(4, 10), exit = new Size(10, -8);
			Point[] l = walk(new Point(100, 268), up, up, up, up, up, up, new Size(-10, -10), down, down, down, down, down, down, down, down, down, exit, exit);
			Assert.Equal(1, comp.l(collect(l).Ink.Strokes));
		}

		[Fact]
		public void l_fails_without_start_point_below_baseline_and_when_short()
		{
			Assert.Equal(-1, comp.l(new InkCollector(new Panel()).Ink.Strokes));
			Assert.Equal(-1, comp.l(collect(walk(new Point(100, 100), new Size(10, 10), new Size(10, 10), new Size(10, 10))).Ink.Strokes));
			// Pixel 300 is about 7937 ink units, below the 7100 baseline; pixel 268 is about 7090.
			Assert.Equal(-2, comp.l(collect(walk(new Point(100, 300), new Size(10, -10), new Size(10, -10))).Ink.Strokes));
			Assert.Equal(-3, comp.l(collect(walk(new Point(100, 268), new Size(3, -3), new Size(3, -3), new Size(3, 10), new Size(3, 10))).Ink.Strokes));
		}

		[Fact]
		public void eval_gives_minus_two_only_when_pressed_too_hard_past_the_first_and_last_ten()
		{
			// MousePressure is static and shared by every collector, so finally restores it even
			// when an assert fails.
			InkCollector.MousePressure = 255;
			try
			{
				// 25 packets minus the first and last ten leaves 5 hard-pressed ones; 20 packets
				// leaves none, so no -2.
				Assert.Equal(-2, comp.eval(collect(TutorialTests.zigzag(25)), "l"));
				Assert.Equal(-1, comp.eval(collect(TutorialTests.zigzag(20)), "l"));
			}
			finally { InkCollector.MousePressure = 128; }
		}

		[Fact]
		public void check_slope_keeps_bounds()
		{
			Point a = new Point(0, 0), b = new Point(10, -10);
			Assert.True(comp.check_slope(a, b, 0.1, 2));
			Assert.False(comp.check_slope(a, b, 2, 3));
			Assert.False(comp.check_slope(a, b, -1, 0.5));
		}
	}
}
