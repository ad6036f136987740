// Stand-in for Microsoft's Tablet PC ink SDK (Microsoft.Ink.dll), which needs Windows and a pen
// device: the mouse is the pen. A left-button drag on the control is one stroke, its points in
// ink space (HIMETRIC, 0.01 mm, from the control's top-left). Only the members TheWriteStuff calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Ink
{
	/// <summary>
	/// The real SDK's CollectionMode also has GestureOnly and InkAndGesture; this stub has only
	/// InkOnly.
	/// </summary>
	public enum CollectionMode { InkOnly }

	public static class PacketProperty
	{
		/// <summary>
		/// In the real SDK these packet properties are fixed, well-known GUIDs; here each is a new
		/// random GUID per run, so they only match within one process.
		/// </summary>
		public static readonly Guid X = Guid.NewGuid();
		public static readonly Guid Y = Guid.NewGuid();
		public static readonly Guid NormalPressure = Guid.NewGuid();
	}

	public class InkCollectorStrokeEventArgs : EventArgs {}

	public delegate void InkCollectorStrokeEventHandler(object sender, InkCollectorStrokeEventArgs e);

	public class InkCollector : IDisposable
	{
		// A mouse has no pressure: every packet gets this value (0 to 255).
		public static int MousePressure = 128;

		public CollectionMode CollectionMode { get; set; }
		public bool Enabled { get; set; }
		public Guid[] DesiredPacketDescription { get; set; }
		public Ink Ink { get; private set; }
		public event InkCollectorStrokeEventHandler Stroke;

		private Control control;
		private Stroke current;

		public InkCollector(Control control)
		{
			this.control = control;
			Ink = new Ink();
			control.MouseDown += new MouseEventHandler(mouse_down);
			control.MouseMove += new MouseEventHandler(mouse_move);
			control.MouseUp += new MouseEventHandler(mouse_up);
			control.Paint += new PaintEventHandler(paint);
		}

		// Lets go of the control: its mouse and paint events no longer reach this collector.
		public void Dispose()
		{
			control.MouseDown -= new MouseEventHandler(mouse_down);
			control.MouseMove -= new MouseEventHandler(mouse_move);
			control.MouseUp -= new MouseEventHandler(mouse_up);
			control.Paint -= new PaintEventHandler(paint);
		}

		private void mouse_down(object sender, MouseEventArgs e)
		{
			if (!Enabled || e.Button != MouseButtons.Left)
				return;
			current = new Stroke(MousePressure);
			add_packet(e.Location);
		}

		private void mouse_move(object sender, MouseEventArgs e)
		{
			if (current == null)
				return;
			add_packet(e.Location);
			control.Invalidate();
		}

		private void mouse_up(object sender, MouseEventArgs e)
		{
			if (current == null)
				return;
			Ink.Strokes.list.Add(current);
			current = null;
			control.Invalidate();
			if (Stroke != null)
				Stroke(this, new InkCollectorStrokeEventArgs());
		}

		private void add_packet(Point pixel)
		{
			using (Graphics g = control.CreateGraphics())
				current.points.Add(new Point((int)(pixel.X * 2540 / g.DpiX), (int)(pixel.Y * 2540 / g.DpiY)));
		}

		private void paint(object sender, PaintEventArgs e)
		{
			List<Stroke> shown = new List<Stroke>(Ink.Strokes.list);
			if (current != null)
				shown.Add(current);
			foreach (Stroke s in shown)
				for (int i = 1; i < s.points.Count; ++i)
					e.Graphics.DrawLine(Pens.Black, to_pixels(e.Graphics, s.points[i - 1]), to_pixels(e.Graphics, s.points[i]));
		}

		private static Point to_pixels(Graphics g, Point ink)
		{
			return new Point((int)Math.Round(ink.X * g.DpiX / 2540), (int)Math.Round(ink.Y * g.DpiY / 2540));
		}
	}

	public class Ink
	{
		public Strokes Strokes { get; private set; }

		public Ink()
		{
			Strokes = new Strokes(this);
		}

		public void DeleteStrokes()
		{
			Strokes.list.Clear();
		}
	}

	public class Strokes
	{
		internal List<Stroke> list = new List<Stroke>();
		public Ink Ink { get; private set; }

		internal Strokes(Ink ink)
		{
			Ink = ink;
		}

		public int Count
		{
			get { return list.Count; }
		}

		public Stroke this[int index]
		{
			get { return list[index]; }
		}
	}

	public class Stroke
	{
		internal List<Point> points = new List<Point>();
		private int pressure;

		internal Stroke(int pressure)
		{
			this.pressure = pressure;
		}

		public Point[] GetPoints()
		{
			return points.ToArray();
		}

		public int[] GetPacketValuesByProperty(Guid id)
		{
			int[] values = new int[points.Count];
			for (int i = 0; i < values.Length; ++i)
				values[i] = id == PacketProperty.X ? points[i].X : id == PacketProperty.Y ? points[i].Y : pressure;
			return values;
		}
	}
}
