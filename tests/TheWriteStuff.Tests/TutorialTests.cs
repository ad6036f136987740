/*
 * Drives Form1 and the tutorial as a user would. The constructor shows Form1, clicks its button
 * and picks up the tutorial it opened. Tests then reach the form's private controls and ink
 * collectors by field name through reflection. draw replays a left-button drag by invoking
 * Control's protected mouse methods, so the stub InkCollector records one stroke per call.
 * console_of captures what a Done click prints so it can be compared as text.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Ink;
using TheWriteStuff;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TheWriteStuff.Tests
{
	// Form1 and the tutorial, driven as a user drives them.
	public class TutorialTests : IDisposable
	{
		private tutorial form;

		public TutorialTests()
		{
			Form1 main = new Form1();
			main.Show();
			click(main, "tutorial_button");
			// Form1 has closed itself by now, so the tutorial is found through
			// Application.OpenForms; Last takes the most recently opened one.
			form = Application.OpenForms.OfType<tutorial>().Last();
		}

		public void Dispose()
		{
			// xUnit builds a new instance per test and calls Dispose after it, so every test
			// starts on a freshly opened tutorial.
			form.Dispose();
		}

		private T get<T>(object o, string name)
		{
			// A misspelled name makes GetField return null, and the call throws
			// NullReferenceException; a wrong T throws InvalidCastException.
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		private void click(object o, string name)
		{
			get<Button>(o, name).PerformClick();
		}

		private bool shown(string name)
		{
			return get<Control>(form, name).Visible;
		}

		private string text(string name)
		{
			return get<Control>(form, name).Text;
		}

		private Strokes ink(string panel)
		{
			// Takes the collector's field name, not the box's: the tests expect lower_panel to
			// hold what is drawn on lower_case_block, and upper_panel what is drawn on
			// upper_case_block.
			return get<InkCollector>(form, panel).Ink.Strokes;
		}

		// Presses, drags and releases the left button over a writing box, as the mouse does.
		internal static void draw(Control box, params Point[] points)
		{
			// Down adds the first packet and each move adds one, so n points give n packets. The
			// final point is sent again as the release, which only ends the stroke and adds
			// nothing.
			mouse(box, "OnMouseDown", points[0]);
			foreach (Point p in points.Skip(1))
				mouse(box, "OnMouseMove", p);
			mouse(box, "OnMouseUp", points[points.Length - 1]);
		}

		private static void mouse(Control box, string on, Point p)
		{
			typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
		}

		internal static Point[] zigzag(int packets)
		{
			// Packet i sits at x = 10 + 5i, with y alternating 60 and 80: zigzag(3) gives (10,60),
			// (15,80), (20,60).
			return Enumerable.Range(0, packets).Select(i => new Point(10 + i * 5, 60 + (i % 2) * 20)).ToArray();
		}

		private void write(string block)
		{
			draw(get<Control>(form, block), zigzag(25));
		}

		private string console_of(Action action)
		{
			// The writer is restored in finally, so a throwing action still leaves Console.Out as
			// it was for later tests.
			TextWriter was = Console.Out;
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			try { action(); }
			finally { Console.SetOut(was); }
			return output.ToString();
		}

		[Fact]
		public void start_opens_tutorial_home_from_form1()
		{
			Assert.True(form.Visible);
			// Only holds because every test that brings Form1 back disposes it.
			Assert.Empty(Application.OpenForms.OfType<Form1>());
			Assert.True(shown("tutorial_home"));
			Assert.True(shown("tutorial_start") && shown("practice_test_button") && shown("real_test_button"));
			Assert.False(shown("lower_case_block"));
		}

		[Fact]
		public void practice_letters_shows_letter_a_with_demos_and_clears_ink()
		{
			write("lower_case_block");
			click(form, "tutorial_start");
			Assert.False(shown("tutorial_home"));
			// The stub's indexer throws on an empty stroke list, so this is how the tests check
			// that the ink was cleared.
			Assert.Throws<ArgumentOutOfRangeException>(() => ink("lower_panel")[0]);
			Assert.Equal("Practice letters", text("title"));
			Assert.Equal("A", text("current_letter"));
			Assert.NotNull(get<PictureBox>(form, "letterDemo1").BackgroundImage);
			Assert.True(shown("letterDemo1") && shown("letterDemo2") && shown("redo") && shown("next"));
			Assert.True(shown("lower_case_block") && shown("upper_case_block") && shown("clear2") && shown("done1"));
		}

		[Fact]
		public void next_and_redo_move_one_letter_and_change_demos()
		{
			click(form, "tutorial_start");
			Image a = get<PictureBox>(form, "letterDemo2").BackgroundImage;
			click(form, "next");
			Assert.Equal("B", text("current_letter"));
			Assert.NotSame(a, get<PictureBox>(form, "letterDemo2").BackgroundImage);
			click(form, "redo");
			Assert.Equal("A", text("current_letter"));
		}

		[Fact]
		public void redo_stays_on_a_and_next_stays_on_z()
		{
			click(form, "tutorial_start");
			click(form, "redo");
			Assert.Equal("A", text("current_letter"));
			for (int i = 0; i < 26; ++i)
				click(form, "next");
			Assert.Equal("Z", text("current_letter"));
		}

		[Fact]
		public void strokes_are_collected_seen_and_cleared_per_box()
		{
			click(form, "tutorial_start");
			write("lower_case_block");
			write("upper_case_block");
			Assert.Equal(25, ink("lower_panel")[0].GetPoints().Length);
			Bitmap seen = new Bitmap(226, 144);
			Panel box = get<Panel>(form, "lower_case_block");
			// Calling OnPaint with a Graphics over the bitmap makes the stub's paint handler draw
			// the box's strokes into it.
			typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new PaintEventArgs(Graphics.FromImage(seen), box.ClientRectangle) });
			// At 96 DPI, (10,60) becomes ink (264,1587) and rounds back to (10,60), so the first
			// drawn segment blackens that pixel.
			Assert.Equal(Color.Black.ToArgb(), seen.GetPixel(10, 60).ToArgb());
			click(form, "clear1");
			Assert.Throws<ArgumentOutOfRangeException>(() => ink("lower_panel")[0]);
			Assert.NotNull(ink("upper_panel")[0]);
		}

		[Fact]
		public void done_on_lower_box_writes_the_pressure_result()
		{
			click(form, "tutorial_start");
			// The text must be exactly "-1", so nothing else, not even a newline, may be printed;
			// both an empty box and a zigzag at the default pressure of 128 give it.
			Assert.Equal("-1", console_of(() => click(form, "done1")));
			write("lower_case_block");
			Assert.Equal("-1", console_of(() => click(form, "done1")));
		}

		[Fact]
		public void practice_test_advances_when_both_boxes_are_done()
		{
			click(form, "practice_test_button");
			Assert.Equal("Practice Alphabet Test", text("title"));
			Assert.Equal("A", text("current_letter"));
			Assert.False(shown("letterDemo1") || shown("letterDemo2") || shown("next"));
			write("lower_case_block");
			write("upper_case_block");
			// In the practice test, done2 alone leaves the letter on A; it moves to B only after
			// done1 as well.
			click(form, "done2");
			Assert.Equal("A", text("current_letter"));
			Assert.Equal("-1", console_of(() => click(form, "done1")));
			Assert.Equal("B", text("current_letter"));
		}

		[Fact]
		public void real_test_is_locked_until_complete()
		{
			click(form, "real_test_button");
			Assert.Equal("Real Alphabet Test", text("title"));
			Assert.False(shown("lowercase_only") || shown("uppercase_only"));
			// While the real test is unfinished, neither button leaves the real test.
			click(form, "tutorial_start");
			click(form, "practice_test_button");
			Assert.Equal("Real Alphabet Test", text("title"));
			Assert.False(shown("redo"));
		}

		[Fact]
		public void both_done_on_z_completes_the_test_and_unlocks()
		{
			click(form, "real_test_button");
			// Each round of write, done2 and done1 moves one letter, so 26 rounds run from A
			// through Z; console_of swallows done1's printed score.
			for (int i = 0; i < 26; ++i)
			{
				write("lower_case_block");
				click(form, "done2");
				console_of(() => click(form, "done1"));
			}
			Assert.Equal("You have completed the real test!", text("title"));
			Assert.False(shown("current_letter") || shown("lower_case_block"));
			Assert.True(shown("lowercase_only") && shown("uppercase_only"));
			click(form, "tutorial_start");
			Assert.Equal("Practice letters", text("title"));
		}

		[Fact]
		public void one_case_only_relabels_and_hides_the_other_case()
		{
			click(form, "tutorial_start");
			CheckBox lower_only = get<CheckBox>(form, "lowercase_only");
			CheckBox upper_only = get<CheckBox>(form, "uppercase_only");
			// Checking one case is expected to relabel the remaining box with that case and hide
			// the other case's demo and checkbox; unchecking restores both.
			lower_only.Checked = true;
			Assert.Equal("Lower Case", text("upper_case_label"));
			Assert.False(shown("letterDemo2") || shown("uppercase_only"));
			lower_only.Checked = false;
			Assert.Equal("Upper Case", text("upper_case_label"));
			Assert.True(shown("letterDemo2") && shown("uppercase_only"));
			upper_only.Checked = true;
			Assert.Equal("Upper Case", text("lower_case_label"));
			Assert.False(shown("letterDemo1") || shown("lowercase_only"));
			upper_only.Checked = false;
			Assert.Equal("Lower Case", text("lower_case_label"));
			Assert.True(shown("letterDemo1") && shown("lowercase_only"));
		}

		[Fact]
		public void exit_tutorial_shows_form1_and_closes()
		{
			click(form, "exit_button");
			Assert.True(form.IsDisposed);
			Form1 main = Application.OpenForms.OfType<Form1>().Single();
			Assert.True(main.Visible);
			// Disposed here so the next test's check that no Form1 is open still holds.
			main.Dispose();
		}
	}
}
