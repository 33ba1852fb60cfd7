// Stand-in for System.Drawing.PieChart (an outside chart control that no registry here serves),
// with only the members the cleaner sets. It draws the slices from Values and Colors with their
// texts, starting at InitialAngle, and redraws whenever a member changes. Compiled into
// "last MCleaner.exe".
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace System.Drawing.PieChart
{
    public enum EdgeColorType
    {
        FillColor,
    }

    public enum ShadowStyle
    {
        GradualShadow,
    }

    public class PieChartControl : Control
    {
        float leftMargin, rightMargin, topMargin, bottomMargin, sliceRelativeHeight, initialAngle, edgeLineWidth;
        bool fitChart;
        EdgeColorType edgeColorType;
        ShadowStyle shadowStyle;
        Color[] colors = new Color[0];
        decimal[] values = new decimal[0];
        float[] displacements = new float[0];
        string[] texts = new string[0];
        string[] toolTips = new string[0];
        readonly ToolTip tip = new ToolTip();

        public PieChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public float LeftMargin { get { return leftMargin; } set { leftMargin = value; Invalidate(); } }
        public float RightMargin { get { return rightMargin; } set { rightMargin = value; Invalidate(); } }
        public float TopMargin { get { return topMargin; } set { topMargin = value; Invalidate(); } }
        public float BottomMargin { get { return bottomMargin; } set { bottomMargin = value; Invalidate(); } }
        public bool FitChart { get { return fitChart; } set { fitChart = value; Invalidate(); } }
        public float SliceRelativeHeight { get { return sliceRelativeHeight; } set { sliceRelativeHeight = value; Invalidate(); } }
        public float InitialAngle { get { return initialAngle; } set { initialAngle = value; Invalidate(); } }
        public float EdgeLineWidth { get { return edgeLineWidth; } set { edgeLineWidth = value; Invalidate(); } }
        public EdgeColorType EdgeColorType { get { return edgeColorType; } set { edgeColorType = value; Invalidate(); } }
        public ShadowStyle ShadowStyle { get { return shadowStyle; } set { shadowStyle = value; Invalidate(); } }
        public Color[] Colors { get { return colors; } set { colors = value; Invalidate(); } }
        public decimal[] Values { get { return values; } set { values = value; Invalidate(); } }
        public float[] SliceRelativeDisplacements { get { return displacements; } set { displacements = value; Invalidate(); } }
        public string[] Texts { get { return texts; } set { texts = value; Invalidate(); } }
        public string[] ToolTips { get { return toolTips; } set { toolTips = value; tip.SetToolTip(this, string.Join("\n", value)); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            decimal total = 0;
            foreach (decimal value in values) { total += value; }
            if (total <= 0) { return; }
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            float width = Math.Max(1, Width - leftMargin - rightMargin);
            float height = Math.Max(1, Height - topMargin - bottomMargin);
            float size = fitChart ? Math.Min(width, height / (1 + sliceRelativeHeight)) : width;
            RectangleF top = new RectangleF(leftMargin + (width - size) / 2, topMargin, size, size * (1 - sliceRelativeHeight));
            float depth = size * sliceRelativeHeight;
            // The sides of every slice first, then the tops, so no side covers a top.
            for (int pass = 0; pass < 2; pass++)
            {
                float angle = initialAngle;
                for (int i = 0; i < values.Length; i++)
                {
                    float sweep = (float)(values[i] / total * 360);
                    Color color = colors.Length > 0 ? colors[i % colors.Length] : SystemColors.Highlight;
                    float shift = i < displacements.Length ? displacements[i] * size / 2 : 0;
                    double middle = (angle + sweep / 2) * Math.PI / 180;
                    RectangleF slice = top;
                    slice.Offset((float)(Math.Cos(middle) * shift), (float)(Math.Sin(middle) * shift));
                    if (pass == 0)
                    {
                        using (SolidBrush side = new SolidBrush(ControlPaint.Dark(color)))
                        {
                            for (float d = depth; d > 0; d -= 1)
                            {
                                e.Graphics.FillPie(side, slice.X, slice.Y + d, slice.Width, slice.Height, angle, sweep);
                            }
                        }
                    }
                    else
                    {
                        using (SolidBrush fill = new SolidBrush(color))
                        using (Pen edge = new Pen(edgeColorType == EdgeColorType.FillColor ? ControlPaint.Dark(color) : Color.Black, edgeLineWidth))
                        {
                            e.Graphics.FillPie(fill, slice.X, slice.Y, slice.Width, slice.Height, angle, sweep);
                            e.Graphics.DrawPie(edge, slice.X, slice.Y, slice.Width, slice.Height, angle, sweep);
                        }
                        if (i < texts.Length)
                        {
                            PointF centre = new PointF(slice.X + slice.Width / 2 + (float)Math.Cos(middle) * slice.Width / 3,
                                                       slice.Y + slice.Height / 2 + (float)Math.Sin(middle) * slice.Height / 3);
                            SizeF measured = e.Graphics.MeasureString(texts[i], Font);
                            e.Graphics.DrawString(texts[i], Font, Brushes.Black, centre.X - measured.Width / 2, centre.Y - measured.Height / 2);
                        }
                    }
                    angle += sweep;
                }
            }
        }
    }
}
