// Stand-in for Gigasoft ProEssentials' Pesgo chart, which no registry serves: a small working
// replacement with only the members that the loop filter form calls. It holds Subsets x Points
// values of X and Y and draws each subset as a line, named in a legend that wraps to as many rows
// as the control's width needs. Zooming, scroll bars and coordinate prompting are only stored.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Gigasoft.ProEssentials.Enums;

namespace Gigasoft.ProEssentials.Enums
{
    /// <summary>
    /// Paints the chart in one pass: legend positions are measured first so that extra legend rows
    /// shrink the plot area, the X and Y bounds come only from drawable points, and each subset is
    /// drawn as separate line runs that break at any point equal to NullDataValue, NaN or infinite,
    /// or at or below zero on a log X axis, where X is plotted as its base-10 logarithm.
    /// </summary>
    public enum AllowZooming { HorzAndVert }
    public enum SGraphPlottingMethod { Line }
    public enum LegendStyle { OneLine }
    public enum ScaleControl { Normal, Log }
}

namespace Gigasoft.ProEssentials
{
    public class Pesgo : Control
    {
        static readonly Color[] colors = { Color.Blue, Color.Red, Color.Green, Color.Magenta, Color.DarkOrange, Color.Teal };

        public PeUserInterface PeUserInterface { get; } = new PeUserInterface();
        public PeFunction PeFunction { get; } = new PeFunction();
        public PeString PeString { get; } = new PeString();
        public PePlot PePlot { get; } = new PePlot();
        public PeLegend PeLegend { get; } = new PeLegend();
        public PeData PeData { get; } = new PeData();
        public PeGrid PeGrid { get; } = new PeGrid();

        public Pesgo()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            bool log = PeGrid.Configure.XAxisScaleControl == Enums.ScaleControl.Log;
            // Legend under the axis label: an entry that would pass the right edge starts a new row,
            // and the plot area ends higher by the added rows.
            PointF[] legend = new PointF[PeData.Subsets];
            float legendX = 60, legendY = 0;
            for (int s = 0; s < legend.Length; s++)
            {
                float entry = 20 + g.MeasureString(PeString.SubsetLabels[s], Font).Width;
                if (legendX > 60 && legendX + entry - 6 > Width) { legendX = 60; legendY += Font.Height + 2; }
                legend[s] = new PointF(legendX, legendY);
                legendX += entry;
            }
            Rectangle area = new Rectangle(60, 28, Math.Max(Width - 75, 1), Math.Max(Height - 90 - (int)legendY, 1));
            g.DrawRectangle(Pens.Gray, area);
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                g.DrawString(PeString.MainTitle, bold, Brushes.Black, new RectangleF(0, 4, Width, 20), center);
                g.DrawString(PeString.XAxisLabel, Font, Brushes.Black, new RectangleF(area.Left, area.Bottom + 18, area.Width, 20), center);
                g.TranslateTransform(4, area.Top + area.Height / 2);
                g.RotateTransform(-90);
                g.DrawString(PeString.YAxisLabel, Font, Brushes.Black, 0, 0, center);
                g.ResetTransform();
            }

            // Bounds of the points that can be drawn.
            double xMin = double.MaxValue, xMax = double.MinValue, yMin = double.MaxValue, yMax = double.MinValue;
            for (int s = 0; s < PeData.Subsets; s++)
                for (int p = 0; p < PeData.Points; p++)
                {
                    if (!Drawable(s, p, log)) continue;
                    double x = AxisX(s, p, log), y = PeData.Y[s, p];
                    xMin = Math.Min(xMin, x); xMax = Math.Max(xMax, x);
                    yMin = Math.Min(yMin, y); yMax = Math.Max(yMax, y);
                }
            if (xMin > xMax) return;
            double xSpan = xMax > xMin ? xMax - xMin : 1, ySpan = yMax > yMin ? yMax - yMin : 1;
            g.DrawString(yMax.ToString("G4"), Font, Brushes.Black, 2, area.Top);
            g.DrawString(yMin.ToString("G4"), Font, Brushes.Black, 2, area.Bottom - 12);
            g.DrawString((log ? Math.Pow(10, xMin) : xMin).ToString("G4"), Font, Brushes.Black, area.Left, area.Bottom + 2);
            string right = (log ? Math.Pow(10, xMax) : xMax).ToString("G4");
            g.DrawString(right, Font, Brushes.Black, area.Right - g.MeasureString(right, Font).Width, area.Bottom + 2);

            for (int s = 0; s < PeData.Subsets; s++)
            {
                using (Pen pen = new Pen(colors[s % colors.Length]))
                {
                    List<PointF> run = new List<PointF>();
                    for (int p = 0; p <= PeData.Points; p++)
                    {
                        if (p < PeData.Points && Drawable(s, p, log))
                        {
                            run.Add(new PointF((float)(area.Left + (AxisX(s, p, log) - xMin) / xSpan * area.Width),
                                               (float)(area.Bottom - (PeData.Y[s, p] - yMin) / ySpan * area.Height)));
                            continue;
                        }
                        if (run.Count > 1) g.DrawLines(pen, run.ToArray());
                        run.Clear();
                    }
                    PointF at = new PointF(legend[s].X, area.Bottom + legend[s].Y);
                    g.DrawLine(pen, at.X, at.Y + 46, at.X + 12, at.Y + 46);
                    g.DrawString(PeString.SubsetLabels[s], Font, Brushes.Black, at.X + 14, at.Y + 40);
                }
            }
        }

        bool Drawable(int s, int p, bool log)
        {
            float x = PeData.X[s, p], y = PeData.Y[s, p];
            return x != PeData.NullDataValue && y != PeData.NullDataValue && !float.IsNaN(x) && !float.IsInfinity(x)
                && !float.IsNaN(y) && !float.IsInfinity(y) && (!log || x > 0);
        }

        double AxisX(int s, int p, bool log)
        {
            return log ? Math.Log10(PeData.X[s, p]) : PeData.X[s, p];
        }
    }

    public class PeUserInterface
    {
        public PeAllow Allow { get; } = new PeAllow();
        public PeScrollbar Scrollbar { get; } = new PeScrollbar();
    }

    public class PeAllow
    {
        public AllowZooming Zooming { get; set; }
        public bool CoordinatePrompting { get; set; }
    }

    public class PeScrollbar
    {
        public bool ScrollingHorzZoom { get; set; }
        public bool ScrollingVertZoom { get; set; }
    }

    public class PeFunction
    {
        // Zooming is not drawn, so there is no zoom to undo.
        public void UndoZoom() { }
    }

    public class PeString
    {
        public string MainTitle { get; set; } = "";
        public string SubTitle { get; set; } = "";
        public string XAxisLabel { get; set; } = "";
        public string YAxisLabel { get; set; } = "";
        public PeSubsetLabels SubsetLabels { get; } = new PeSubsetLabels();
    }

    /// <summary>
    /// Takes a label for any subset index, whether or not the chart has that subset yet.
    /// </summary>
    public class PeSubsetLabels
    {
        readonly Dictionary<int, string> labels = new Dictionary<int, string>();

        public string this[int subset]
        {
            get { string label; return labels.TryGetValue(subset, out label) ? label : ""; }
            set { labels[subset] = value; }
        }
    }

    public class PePlot
    {
        public SGraphPlottingMethod Method { get; set; }
    }

    public class PeLegend
    {
        public LegendStyle Style { get; set; }
    }

    /// <summary>
    /// Setting Subsets or Points makes X and Y hold Subsets x Points zeros.
    /// </summary>
    public class PeData
    {
        int subsets = 1, points;

        public double NullDataValue { get; set; }
        public PeDataArray X { get; } = new PeDataArray();
        public PeDataArray Y { get; } = new PeDataArray();

        public int Subsets
        {
            get { return subsets; }
            set { subsets = value; Resize(); }
        }

        public int Points
        {
            get { return points; }
            set { points = value; Resize(); }
        }

        void Resize() { X.Resize(subsets, points); Y.Resize(subsets, points); }
    }

    public class PeDataArray
    {
        float[,] values = new float[1, 0];

        internal void Resize(int subsets, int points) { values = new float[subsets, points]; }

        // A subset or point outside the chart throws IndexOutOfRangeException, as with any array.
        public float this[int subset, int point]
        {
            get { return values[subset, point]; }
            set { values[subset, point] = value; }
        }
    }

    public class PeGrid
    {
        public PeConfigure Configure { get; } = new PeConfigure();
    }

    public class PeConfigure
    {
        public ScaleControl XAxisScaleControl { get; set; }
    }
}
