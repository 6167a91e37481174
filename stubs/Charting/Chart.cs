// Plain stand-in for the chart control of System.Windows.Forms.DataVisualization, whose Mono
// build throws NotImplementedException. It holds only the members that the program calls: chart
// areas, series of points, titles and legends, and it paints each series as a line over its
// axis' range (log10 on a logarithmic X axis, the secondary Y axis for YAxisType.Secondary).
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line }
    public enum ChartValueType { Auto, Time }
    public enum AxisType { Primary, Secondary }
    public enum MarkerStyle { None, Circle }
    public enum ChartImageFormat { Jpeg, Png, Bmp }

    public class NamedCollection<T> : List<T> where T : INamed
    {
        public T this[string name] { get { return Find(e => e.Name == name); } }
    }

    public interface INamed { string Name { get; } }

    public class TitleCollection : NamedCollection<Title>
    {
        public void Add(string text) { Add(new Title { Text = text }); }
    }

    public class Title : INamed
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class Legend : INamed
    {
        public string Name { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; }
        public double Interval { get; set; }
        public Color LineColor { get; set; }
    }

    public class TickMark
    {
        public Color LineColor { get; set; }
    }

    public class Cursor
    {
        public double Interval { get; set; }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
    }

    public class Axis
    {
        public bool IsLogarithmic { get; set; }
        public string Title { get; set; }
        public Color LineColor { get; set; } = Color.Black;
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public TickMark MinorTickMark { get; } = new TickMark();

        // The scale of the last drawing: value range and the pixels it spans.
        internal double Minimum, Maximum = 1, PixelStart, PixelEnd = 1;

        internal double Scale(double value)
        {
            if (IsLogarithmic)
            {
                value = Math.Log10(value);
            }
            return Maximum == Minimum ? PixelStart : PixelStart + (value - Minimum) / (Maximum - Minimum) * (PixelEnd - PixelStart);
        }

        /// <summary>Value under a pixel; log10 of the value on a logarithmic axis.</summary>
        public double PixelPositionToValue(double position)
        {
            return Minimum + (position - PixelStart) / (PixelEnd - PixelStart) * (Maximum - Minimum);
        }
    }

    public class ChartArea : INamed
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public Color BorderColor { get; set; }
        public Cursor CursorX { get; } = new Cursor();
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string ToolTip { get; set; }
        public string Label { get; set; }
        public bool IsValueShownAsLabel { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public Color MarkerColor { get; set; }
        public int MarkerBorderWidth { get; set; }
        public int MarkerSize { get; set; }
    }

    public class DataPointCollection : List<DataPoint>
    {
        // The chart that last drew these points; it is redrawn when they change.
        internal Control Owner;

        public void AddXY(double x, double y)
        {
            Add(new DataPoint { XValue = x, YValues = new[] { y } });
            if (Owner != null) Owner.Invalidate();
        }

        public void AddXY(DateTime x, double y) { AddXY(x.ToOADate(), y); }

        public new void Clear()
        {
            base.Clear();
            if (Owner != null) Owner.Invalidate();
        }
    }

    public class Series : INamed
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public ChartValueType XValueType { get; set; }
        public AxisType YAxisType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class Chart : Control, ISupportInitialize
    {
        static readonly Color[] Palette = { Color.RoyalBlue, Color.OrangeRed, Color.ForestGreen, Color.DarkOrange, Color.Purple, Color.Teal, Color.Brown, Color.Olive };

        public NamedCollection<ChartArea> ChartAreas { get; } = new NamedCollection<ChartArea>();
        public NamedCollection<Legend> Legends { get; } = new NamedCollection<Legend>();
        public NamedCollection<Series> Series { get; } = new NamedCollection<Series>();
        public TitleCollection Titles { get; } = new TitleCollection();

        public Chart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics, ClientRectangle);
        }

        public void SaveImage(string path, ChartImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(Math.Max(Width, 100), Math.Max(Height, 100)))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (FileStream stream = new FileStream(path, FileMode.Create))
            {
                Draw(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                bitmap.Save(stream, format == ChartImageFormat.Png ? ImageFormat.Png : format == ChartImageFormat.Bmp ? ImageFormat.Bmp : ImageFormat.Jpeg);
            }
        }

        static void Range(Axis axis, IEnumerable<double> values)
        {
            double min = double.MaxValue, max = double.MinValue;
            foreach (double v in values)
            {
                if (axis.IsLogarithmic && v <= 0) continue;
                double s = axis.IsLogarithmic ? Math.Log10(v) : v;
                if (double.IsNaN(s) || double.IsInfinity(s)) continue;
                min = Math.Min(min, s);
                max = Math.Max(max, s);
            }
            if (min > max) { min = 0; max = 1; }
            if (min == max) { min -= 1; max += 1; }
            axis.Minimum = min;
            axis.Maximum = max;
        }

        void Draw(Graphics g, Rectangle bounds)
        {
            g.Clear(BackColor);
            Font font = Font;
            int top = bounds.Top + 5;
            foreach (Title title in Titles)
            {
                SizeF size = g.MeasureString(title.Text ?? "", font, bounds.Width);
                g.DrawString(title.Text ?? "", font, Brushes.Black, new RectangleF(bounds.Left + (bounds.Width - size.Width) / 2, top, size.Width + 1, size.Height));
                top += (int)size.Height + 2;
            }
            if (ChartAreas.Count == 0) return;
            ChartArea area = ChartAreas[0];
            Rectangle plot = Rectangle.FromLTRB(bounds.Left + 60, top + 10, bounds.Right - 140, bounds.Bottom - 40);
            if (plot.Width < 10 || plot.Height < 10) return;

            List<double> xs = new List<double>(), ys = new List<double>(), y2s = new List<double>();
            foreach (Series s in Series)
            {
                s.Points.Owner = this;
                foreach (DataPoint p in s.Points)
                {
                    xs.Add(p.XValue);
                    (s.YAxisType == AxisType.Secondary ? y2s : ys).Add(p.YValues[0]);
                }
            }
            Range(area.AxisX, xs);
            Range(area.AxisY, ys);
            Range(area.AxisY2, y2s);
            area.AxisX.PixelStart = plot.Left; area.AxisX.PixelEnd = plot.Right;
            area.AxisY.PixelStart = area.AxisY2.PixelStart = plot.Bottom;
            area.AxisY.PixelEnd = area.AxisY2.PixelEnd = plot.Top;

            g.DrawRectangle(Pens.Gray, plot);
            g.DrawString(area.AxisY.Maximum.ToString("G4"), font, Brushes.Black, bounds.Left + 2, plot.Top);
            g.DrawString(area.AxisY.Minimum.ToString("G4"), font, Brushes.Black, bounds.Left + 2, plot.Bottom - 12);
            string xMin = area.AxisX.IsLogarithmic ? Math.Pow(10, area.AxisX.Minimum).ToString("G4") : area.AxisX.Minimum.ToString("G6");
            string xMax = area.AxisX.IsLogarithmic ? Math.Pow(10, area.AxisX.Maximum).ToString("G4") : area.AxisX.Maximum.ToString("G6");
            g.DrawString(xMin, font, Brushes.Black, plot.Left, plot.Bottom + 4);
            g.DrawString(xMax, font, Brushes.Black, plot.Right - 60, plot.Bottom + 4);
            if (area.AxisX.Title != null) g.DrawString(area.AxisX.Title, font, Brushes.Black, plot.Left + plot.Width / 2 - 30, plot.Bottom + 18);
            if (y2s.Count > 0)
            {
                g.DrawString(area.AxisY2.Maximum.ToString("G4"), font, Brushes.Black, plot.Right + 2, plot.Top);
                g.DrawString(area.AxisY2.Minimum.ToString("G4"), font, Brushes.Black, plot.Right + 2, plot.Bottom - 12);
            }

            for (int i = 0; i < Series.Count; i++)
            {
                Series s = Series[i];
                Axis yAxis = s.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;
                Color color = Palette[i % Palette.Length];
                List<PointF> line = new List<PointF>();
                using (Pen pen = new Pen(color, 2))
                {
                    foreach (DataPoint p in s.Points)
                    {
                        if (area.AxisX.IsLogarithmic && p.XValue <= 0) continue;
                        PointF pt = new PointF((float)area.AxisX.Scale(p.XValue), (float)yAxis.Scale(p.YValues[0]));
                        if (float.IsNaN(pt.X) || float.IsNaN(pt.Y) || float.IsInfinity(pt.Y)) continue;
                        line.Add(pt);
                        if (p.MarkerStyle == MarkerStyle.Circle)
                        {
                            float r = Math.Max(p.MarkerSize, 4) / 2f;
                            using (Pen marker = new Pen(p.MarkerColor, Math.Max(p.MarkerBorderWidth, 1)))
                                g.DrawEllipse(marker, pt.X - r, pt.Y - r, 2 * r, 2 * r);
                        }
                        if (p.IsValueShownAsLabel && p.Label != null)
                        {
                            g.DrawString(p.Label, font, Brushes.Black, pt.X + 6, pt.Y + 6);
                        }
                    }
                    if (line.Count > 1) g.DrawLines(pen, line.ToArray());
                }
                using (Brush brush = new SolidBrush(color))
                {
                    g.FillRectangle(brush, plot.Right + 45, plot.Top + 20 + i * 16, 12, 8);
                    g.DrawString(s.Name ?? "", font, Brushes.Black, plot.Right + 60, plot.Top + 16 + i * 16);
                }
            }
        }
    }
}
