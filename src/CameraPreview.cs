/*
 * Shows live camera frames in a WinForms control and draws overlays on them: measurement shapes
 * placed with the mouse, a labelled grid, centre lines, and outline lines around the detected
 * fibers. StartPreview subscribes Camera_NewFrame, which stores each frame, runs FrameHandle on
 * one frame in three to refresh the fiber geometry fields, and calls Invalidate so that OnPaint
 * redraws the frame and every overlay. The mouse handlers build point lists for the current
 * measureType. MouseMove draws a live preview through the static g while isClick is false,
 * MouseClick fixes the points and sets isClick, and OnPaint then draws the finished shape with its
 * length converted by MainForm.manualPara.CountPhysicalSize. The measurement lists and drawText
 * are static, so the X and Y previews share them, and drawText decides which of the two may use
 * them. A double-click opens a PictureForm zoom window, and dragging inside rect moves that
 * window's centre.
 */
namespace 三电极熔接系统
{
    using DVPCameraType;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Windows.Forms;
    using static 三电极熔接系统.DllInvoke;

    /// <summary>
    /// Control pixels are turned into frame pixels everywhere through the ratios zoomx and zoomy,
    /// which are frame size divided by control size. Distances shown to the user are computed in
    /// frame pixels.
    /// </summary>
    public class CameraPreview : Control
    {
        #region 字段
        /// <summary>
        /// Created by every MouseMove on the preview under the mouse. DrawPoint, DrawPointLine,
        /// DrawLineDist, DrawParalleLineHV, DrawAngle and DrawCircle paint through it, so they need
        /// at least one MouseMove to have run first.
        /// </summary>
        public static Graphics g;
        /// <summary>
        /// Holds "X" or "Y". Click and paint handling act only on the control whose headText
        /// matches it.
        /// </summary>
        public static string drawText;
        /// <summary>
        /// Bounding square of the angle arc, rebuilt on each paint around the angle vertex.
        /// </summary>
        private RectangleF oval;
        /// <summary>
        /// The Graphics of the current paint event, which is valid only while OnPaint runs.
        /// </summary>
        private Graphics gs;
        /// <summary>
        /// Points at the FibreProc made in FrameHandle. The using block there disposes that same
        /// object when the block ends.
        /// </summary>
        private FibreProc fp;
        /// <summary>
        /// angleLeft and angleRight are in degrees, from Atan2 of the first two Location values of
        /// the fiber. OnPaint uses their tangent as the slope of the outline lines.
        /// </summary>
        public double angleLeft;
        public double angleRight;
        /// <summary>
        /// Copied as-is from the fiber result in FrameHandle. They are not used for drawing here.
        /// </summary>
        public double cutAngleLeft;
        public double cutAngleRight;
        public double diameterLeft;
        public double diameterRight;
        /// <summary>
        /// Picks the case in every mouse and paint switch. None falls to the default case, so
        /// clicks, moves and paints add nothing.
        /// </summary>
        public static MeasureType measureType = MeasureType.None;
        /// <summary>
        /// PointDist endpoints in control pixels, with at most two entries. The second entry is the
        /// one replaced while the mouse moves.
        /// </summary>
        public static List<PointF> points = new List<PointF>();
        /// <summary>
        /// pointLines_lines holds the two points that define the reference line. pointLines_points
        /// holds the chosen point and its perpendicular foot on that line.
        /// </summary>
        public static List<PointF> pointLines_lines = new List<PointF>();
        public static List<PointF> pointLines_points = new List<PointF>();
        /// <summary>
        /// LineDist, ParallelLine, ParallelLineH and ParallelLineV all share these three lists.
        /// lines_dist is always the segment whose length is labelled.
        /// </summary>
        public static List<PointF> lines_line1 = new List<PointF>();
        public static List<PointF> lines_line2 = new List<PointF>();
        public static List<PointF> lines_dist = new List<PointF>();
        /// <summary>
        /// Both arms of the angle start at the same vertex: entry 0 of angle_line2 is copied from
        /// entry 0 of angle_line1.
        /// </summary>
        public static List<PointF> angle_line1 = new List<PointF>();
        public static List<PointF> angle_line2 = new List<PointF>();
        /// <summary>
        /// Up to three points. When all three are present, DrawCircle draws the circle through
        /// them.
        /// </summary>
        public static List<PointF> circle_points = new List<PointF>();
        /// <summary>
        /// Angles in degrees in the form Graphics.DrawArc takes. sweepAngle is wrapped into the
        /// range -180 to 180 so the arc takes the shorter way round.
        /// </summary>
        public static float startAngle = 0;
        public static float sweepAngle = 0;

        public enum MeasureType
        {
            None = -1,
            PointDist = 0,
            PointLineDist = 1,
            LineDist = 2,
            ParallelLine = 3,
            ParallelLineH = 4,
            ParallelLineV = 5,
            Angle = 6,
            Circle = 7
        }
        /// <summary>
        /// Radius in pixels of each marker dot. Dots are drawn as ellipses pointSize*2 wide,
        /// centred on the point.
        /// </summary>
        private readonly int pointSize = 4;
        private readonly Brush brushPoint = new SolidBrush(Color.Red);
        private readonly Pen penLine = new Pen(Color.Red, 2);
        private readonly Pen penArc = new Pen(Color.Blue, 1);
        private readonly Pen penRed = new Pen(Color.Red, 1);
        /// <summary>
        /// Fiber outline pens. The constructor makes them dashed: the left ones red, the right ones
        /// blue.
        /// </summary>
        private readonly Pen penLKXLeft = new Pen(Color.Red, 1);
        private readonly Pen penLKXRight = new Pen(Color.Blue, 1);
        private readonly Font font = new Font("Calibri", 8);
        /// <summary>
        /// Large font used only for headText in the top-left corner.
        /// </summary>
        private readonly Font fontText = new Font("Calibri", 25);
        /// <summary>
        /// False while a measurement is being placed, so MouseMove keeps updating it. True once it
        /// is fixed or cleared. OnPaint draws the distance, radius or angle labels only while it is
        /// true, apart from the angle label.
        /// </summary>
        public bool isClick = false;
        
        /// <summary>
        /// A two-flag counter in Camera_NewFrame that lets FrameHandle run on every third frame.
        /// </summary>
        private bool imageProcessStatus = false;
        private bool imageProcessStatus1 = false;
        /// <summary>
        /// Fiber count from the last processed frame. OnPaint draws both outlines when it is 2, and
        /// one outline chosen by leftOrRight when it is 1.
        /// </summary>
        public int fCount = 0;
        /// <summary>
        /// Starts at -1. It is set to 0 or 1 only when a single fiber is found, and it marks which
        /// side that fiber was on.
        /// </summary>
        public int leftOrRight = -1;
        /// <summary>
        /// Position of the fiber in frame pixels relative to the frame centre, less offsetX and
        /// offsetY. Index 0 is x and index 1 is y.
        /// </summary>
        public float[] fiberLeft = new float[2];
        public float[] fiberRight = new float[2];
        /// <summary>
        /// Two end-face points as x0, y0, x1, y1, in the same centre-relative frame pixels as
        /// fiberLeft and fiberRight.
        /// </summary>
        public float[] endFaceLeft = new float[4];
        public float[] endFaceRight = new float[4];

        IntPtr _frameData;            // 视频帧图像数据地址
        dvpFrame _frame;              // 视频帧信息
        /// <summary>
        /// The camera whose NewFrame event feeds this control. StartPreview replaces it, and
        /// StopPreview only unsubscribes.
        /// </summary>
        CameraCreate _camera;
        /// <summary>
        /// Set once in the constructor. It is compared with "X" and "Y" and painted as the big
        /// label.
        /// </summary>
        readonly string headText;

        /// <summary>
        /// offsetX and offsetY are in frame pixels. OnPaint shifts the grid origin by them after
        /// scaling to control pixels, and FrameHandle subtracts them from the fiber coordinates.
        /// static_oftY is added to offsetY only for the grid shift.
        /// </summary>
        public float offsetX = 0;
        public float offsetY = 0;
        public float static_oftY = 0;
        public float offsetZ_left = 0;
        public float offsetZ_Right = 0;
        /// <summary>
        /// Frame-pixel position under the mouse with Y flipped to count upward from the bottom,
        /// handed to PictureForm.
        /// </summary>
        private PointF mousePos = new PointF();
        /// <summary>
        /// Zoom-window outline in control pixels, drawn by OnPaint after a double-click. MouseDown
        /// tests presses against it.
        /// </summary>
        public RectangleF rect = new RectangleF();
        public bool doubleClick = false;
        /// <summary>
        /// Size of the zoom region in frame pixels before it is halved selectIndex times.
        /// </summary>
        public int width = 800;
        public int selectIndex = 0;
        private PictureForm pictureForm;
        /// <summary>
        /// True only when the current press began inside rect. MouseMove moves the zoom window only
        /// while it is true.
        /// </summary>
        private bool mouseDown = false;
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// 防止扫描过程绘图导致图像混乱
        /// </summary>
        protected override CreateParams CreateParams 
        {
            get
            {
                // Starts from the base class parameters and ORs one extra bit into ExStyle, so
                // every style the base sets is kept.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        public CameraPreview(string text)
        {
            // headText is set before the handlers are wired, because every handler compares it.
            headText = text;
            InitializeComponent();
            // Dash lengths are multiples of the pen width, so with width 1 the dash is 4 pixels
            // drawn and 2 pixels left blank.
            penLKXLeft.DashStyle = DashStyle.Dash;
            penLKXLeft.DashPattern = new float[] { 4f, 2f };
            penLKXRight.DashStyle = DashStyle.Dash;
            penLKXRight.DashPattern = new float[] { 4f, 2f };
        }

        /// <summary>
        /// Moves each measurement one step forward per left click. A step waits for the list counts
        /// that the MouseMove calls in between have produced. For PointDist, the first click adds
        /// the start point and MouseMove appends a trailing point that follows the mouse. The next
        /// click swaps that trailing point for the clicked position and sets isClick. A click that
        /// lands before any move has added the trailing point matches no branch and does nothing.
        /// </summary>
        private void CameraPreview_MouseClick(object sender, MouseEventArgs e)
        {
            // MouseMove sets drawText for the control under the mouse, so only the control the
            // mouse last moved over takes the click.
            if ((headText == "X" && drawText == "X") || (headText == "Y" && drawText == "Y"))
            {
                if (e.Button == MouseButtons.Left)
                {//左键绘图
                    switch (measureType)
                    {
                        case MeasureType.PointDist://点距离
                            if (points.Count == 0)
                            {//第一个点
                                isClick = false;
                                PointF point = new PointF(e.X, e.Y);
                                points.Add(point);
                            }
                            else if (points.Count == 2 && isClick == false)
                            {//点击第三下,固定位置
                                isClick = true;
                                points.Remove(points.Last());
                                PointF point = new PointF(e.X, e.Y);
                                points.Add(point);
                            }
                            break;
                        case MeasureType.PointLineDist://点到直线距离
                            // The first click starts the reference line. MouseMove then appends
                            // its moving end.
                            if (pointLines_lines.Count == 0 && pointLines_points.Count == 0)
                            {
                                isClick = false;
                                PointF line = new PointF(e.X, e.Y);
                                pointLines_lines.Add(line);
                            }
                            else if (pointLines_lines.Count == 2 && pointLines_points.Count == 0)
                            {
                                pointLines_lines.Remove(pointLines_lines.Last());
                                PointF line = new PointF(e.X, e.Y);
                                pointLines_lines.Add(line);
                                pointLines_points.Add(new PointF(line.X, line.Y));
                                pointLines_points.Add(new PointF(line.X, line.Y));
                            }
                            else if (pointLines_points.Count == 2 && isClick == false)
                            {
                                isClick = true;
                                pointLines_points.Clear();
                                PointF point3 = new PointF(e.X, e.Y);
                                PointF point4 = CountPointLine(pointLines_lines, point3);
                                pointLines_points.Add(point3);
                                pointLines_points.Add(point4);
                            }
                            break;
                        case MeasureType.LineDist://直线距离
                            if (lines_line1.Count == 0 && lines_line2.Count == 0)
                            {
                                isClick = false;
                                PointF line1_1 = new PointF(e.X, e.Y);
                                lines_line1.Add(line1_1);
                            }
                            else if (lines_line1.Count == 2 && lines_line2.Count == 0)
                            {
                                lines_line1.Remove(lines_line1.Last());
                                PointF line1_1 = new PointF(e.X, e.Y);
                                lines_line1.Add(line1_1);
                                lines_line2.Add(new PointF(line1_1.X, line1_1.Y));
                            }
                            else if (lines_line2.Count == 1)
                            {
                                lines_line2.Remove(lines_line2.Last());
                                PointF line2 = new PointF(e.X, e.Y);
                                lines_line2.Add(line2);
                                lines_line2.Add(line2);
                            }
                            else if (lines_line2.Count == 2 && isClick == false)
                            {
                                isClick = true;
                                lines_line2.Remove(lines_line2.Last());
                                PointF line2_1 = new PointF(e.X, e.Y);
                                lines_line2.Add(line2_1);
                                lines_dist = CountLine(lines_line1, lines_line2);
                            }
                            break;
                        case MeasureType.ParallelLine://平行线法计算距离
                            if (lines_line1.Count == 0)
                            {
                                isClick = false;
                                PointF line1 = new PointF(e.X, e.Y);
                                lines_line1.Add(line1);
                            }
                            else if (lines_line1.Count == 2 && lines_dist.Count == 0)
                            {
                                lines_line1.Remove(lines_line1.Last());
                                PointF line1 = new PointF(e.X, e.Y);
                                lines_line1.Add(line1);
                                lines_dist.Add(new PointF(line1.X, line1.Y));
                                lines_dist.Add(new PointF(line1.X, line1.Y));
                            }
                            else if (lines_dist.Count == 2 && isClick == false)
                            {
                                isClick = true;
                                lines_line2.Clear();
                                lines_dist.Clear();
                                PointF line1 = new PointF(e.X, e.Y);
                                // CountParalleLine centres the copy on the click, so the midpoint
                                // that CountLine uses is the click itself.
                                lines_line2 = CountParalleLine(lines_line1, line1);
                                lines_dist = CountLine(lines_line1, lines_line2);
                            }
                            break;
                        case MeasureType.ParallelLineH://水平平行线
                            // The first click stores the start point and a full-width horizontal
                            // line through it. Before this click, MouseMove already moves that
                            // line with the pointer.
                            if (lines_dist.Count == 0)
                            {
                                isClick = false;
                                PointF point = new PointF(e.X, e.Y);
                                lines_dist.Add(point);
                                lines_line1 = CountParalleLineH(point);
                            }
                            else if (lines_dist.Count == 2 && isClick == false)
                            {
                                isClick = true;
                                PointF point = new PointF(e.X, e.Y);
                                PointF l = new PointF(e.X, lines_dist[0].Y);
                                lines_dist.Clear();
                                lines_dist.Add(l);
                                lines_dist.Add(point);
                                lines_line2 = CountParalleLineH(point);
                            }
                            break;
                        case MeasureType.ParallelLineV://垂直平行线
                            // Same as the horizontal mode with the axes swapped: vertical lines,
                            // and a horizontal segment that measures only the X difference.
                            if (lines_dist.Count == 0)
                            {
                                isClick = false;
                                PointF point = new PointF(e.X, e.Y);
                                lines_dist.Add(point);
                                lines_line1 = CountParalleLineV(point);
                            }
                            else if (lines_dist.Count == 2 && isClick == false)
                            {
                                isClick = true;
                                PointF point = new PointF(e.X, e.Y);
                                PointF l = new PointF(lines_dist[0].X, e.Y);
                                lines_dist.Clear();
                                lines_dist.Add(l);
                                lines_dist.Add(point);
                                lines_line2 = CountParalleLineV(point);
                            }
                            break;
                        case MeasureType.Angle://角度
                            // The first click sets the vertex of the angle.
                            if (angle_line1.Count == 0)
                            {
                                isClick = false;
                                PointF line1_1 = new PointF(e.X, e.Y);
                                angle_line1.Add(line1_1);
                            }
                            else if (angle_line1.Count == 2 && angle_line2.Count == 0)
                            {
                                angle_line1.Remove(angle_line1.Last());
                                PointF line2_1 = new PointF(e.X, e.Y);
                                angle_line1.Add(line2_1);
                                angle_line2.Add(new PointF(angle_line1[0].X, angle_line1[0].Y));
                                angle_line2.Add(new PointF(line2_1.X, line2_1.Y));
                            }
                            else if (angle_line2.Count == 2 && isClick == false)
                            {
                                isClick = true;
                                angle_line2.Remove(angle_line2.Last());
                                PointF line2_1 = new PointF(e.X, e.Y);
                                angle_line2.Add(line2_1);
                                // CountAngle returns directions in y-down screen coordinates, and
                                // DrawArc also measures clockwise from the x axis, so the two
                                // agree. Example: arm angles -80 and 200 give a difference of 280,
                                // which wraps to -80.
                                startAngle = CountAngle(angle_line1);
                                sweepAngle = CountAngle(angle_line2) - startAngle;
                                if (sweepAngle >= 180)
                                {
                                    sweepAngle -= 360;
                                }
                                else if (sweepAngle <= -180)
                                {
                                    sweepAngle += 360;
                                }
                            }
                            break;
                        case MeasureType.Circle://拟合圆
                            // The three circle points are placed like the other tools: first
                            // click, then a moving second point, then a moving third point.
                            if (circle_points.Count == 0)
                            {
                                isClick = false;
                                PointF point1 = new PointF(e.X, e.Y);
                                circle_points.Add(point1);
                            }
                            else if (circle_points.Count == 2)
                            {
                                isClick = false;
                                circle_points.Remove(circle_points.Last());
                                PointF point1 = new PointF(e.X, e.Y);
                                circle_points.Add(point1);
                                circle_points.Add(point1);
                            }
                            else if (circle_points.Count == 3 && isClick == false)
                            {
                                isClick = true;
                                circle_points.Remove(circle_points.Last());
                                PointF point1 = new PointF(e.X, e.Y);
                                circle_points.Add(point1);
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {//右键清空
                    // Every button other than left lands here. Setting isClick afterwards stops
                    // MouseMove from drawing until the next left click resets it.
                    switch (measureType)
                    {
                        case MeasureType.PointDist:
                            points.Clear();
                            break;
                        case MeasureType.PointLineDist:
                            pointLines_lines.Clear();
                            pointLines_points.Clear();
                            break;
                        // The four line-based modes share the same three lists, so one clear
                        // resets whichever of them is active.
                        case MeasureType.LineDist:
                        case MeasureType.ParallelLine:
                        case MeasureType.ParallelLineH:
                        case MeasureType.ParallelLineV:
                            lines_dist.Clear();
                            lines_line1.Clear();
                            lines_line2.Clear();
                            break;
                        case MeasureType.Angle:
                            angle_line1.Clear();
                            angle_line2.Clear();
                            break;
                        case MeasureType.Circle:
                            circle_points.Clear();
                            break;
                        default:
                            break;
                    }
                    isClick = true;
                }
            }
        }

        private void CameraPreview_MouseMove(object sender, MouseEventArgs e)
        {
            // Each move disposes the last Graphics, creates a new one for the control under the
            // mouse and claims drawText for this axis. For a headText of X or Y the check below
            // therefore passes. The Draw* helpers paint through this static g.
            g?.Dispose();
            if (headText == "X")
            {
                g = MainForm.cameraPreview_X.CreateGraphics();
                drawText = "X";
            }
            else
            {
                g = MainForm.cameraPreview_Y.CreateGraphics();
                drawText = "Y";
            }
            if ((headText == "X" && drawText == "X") || (headText == "Y" && drawText == "Y"))
            {
                // Preview drawing happens only while the measurement is still being placed.
                if (isClick == false)
                {//动态绘图
                    switch (measureType)
                    {
                        case MeasureType.PointDist://点距离
                            // The first move after the start click appends a second point. Later
                            // moves replace it, so the list never grows past two.
                            if (points.Count == 1)
                            {
                                PointF point = new PointF(e.X, e.Y);
                                points.Add(point);
                            }
                            else if (points.Count == 2)
                            {
                                points.Remove(points.Last());
                                PointF point = new PointF(e.X, e.Y);
                                points.Add(point);
                            }
                            DrawPoint(points);
                            break;
                        case MeasureType.PointLineDist://点到直线距离
                            if (pointLines_lines.Count == 1)
                            {
                                PointF line = new PointF(e.X, e.Y);
                                pointLines_lines.Add(line);
                            }
                            else if (pointLines_lines.Count == 2 && pointLines_points.Count == 0)
                            {
                                pointLines_lines.Remove(pointLines_lines.Last());
                                PointF line = new PointF(e.X, e.Y);
                                pointLines_lines.Add(line);
                            }
                            else if (pointLines_points.Count == 2)
                            {
                                pointLines_points.Clear();
                                PointF point3 = new PointF(e.X, e.Y);
                                PointF point4 = CountPointLine(pointLines_lines, point3);
                                pointLines_points.Add(point3);
                                pointLines_points.Add(point4);
                            }
                            DrawPointLine(pointLines_lines, pointLines_points);
                            break;
                        case MeasureType.LineDist://直线距离
                            if (lines_line1.Count == 1)
                            {
                                PointF line1_1 = new PointF(e.X, e.Y);
                                lines_line1.Add(line1_1);
                            }
                            else if (lines_line1.Count == 2 && lines_line2.Count == 0)
                            {
                                lines_line1.Remove(lines_line1.Last());
                                PointF line1_1 = new PointF(e.X, e.Y);
                                lines_line1.Add(line1_1);
                            }
                            else if (lines_line2.Count == 2)
                            {
                                lines_line2.Remove(lines_line2.Last());
                                PointF line2_1 = new PointF(e.X, e.Y);
                                lines_line2.Add(line2_1);
                                lines_dist = CountLine(lines_line1, lines_line2);
                            }
                            DrawLineDist(lines_line1, lines_line2, lines_dist);
                            break;
                        case MeasureType.ParallelLine://平行线法计算距离
                            if (lines_line1.Count == 1)
                            {
                                PointF line1 = new PointF(e.X, e.Y);
                                lines_line1.Add(line1);
                            }
                            else if (lines_line1.Count == 2 && lines_dist.Count == 0)
                            {
                                lines_line1.Remove(lines_line1.Last());
                                PointF line1 = new PointF(e.X, e.Y);
                                lines_line1.Add(line1);
                            }
                            else if (lines_dist.Count == 2)
                            {
                                lines_line2.Clear();
                                lines_dist.Clear();
                                PointF line1 = new PointF(e.X, e.Y);
                                lines_line2 = CountParalleLine(lines_line1, line1);
                                lines_dist = CountLine(lines_line1, lines_line2);
                            }
                            DrawLineDist(lines_line1, lines_line2, lines_dist);
                            break;
                        case MeasureType.ParallelLineH://水平平行线
                            // Before the first click, the horizontal line follows the pointer as a
                            // preview, while lines_dist stays empty.
                            if (lines_dist.Count == 0)
                            {
                                PointF line1 = new PointF(e.X, e.Y);
                                lines_line1 = CountParalleLineH(line1);
                            }
                            else if (lines_dist.Count == 1)
                            {
                                PointF line2 = new PointF(e.X, e.Y);
                                lines_dist.Add(line2);
                                lines_line2 = CountParalleLineH(line2);
                            }
                            else if (lines_dist.Count == 2)
                            {
                                // Keeps the segment vertical: its first point takes the pointer's
                                // X and the height of the first line.
                                PointF line1 = new PointF(e.X, e.Y);
                                PointF line2 = new PointF(e.X, lines_dist[0].Y);
                                lines_dist.Clear();
                                lines_dist.Add(line2);
                                lines_dist.Add(line1);
                                lines_line2 = CountParalleLineH(line1);
                            }
                            DrawParalleLineHV(lines_line1, lines_line2, lines_dist);
                            break;
                        case MeasureType.ParallelLineV://垂直平行线
                            if (lines_dist.Count == 0)
                            {
                                PointF line1 = new PointF(e.X, e.Y);
                                lines_line1 = CountParalleLineV(line1);
                            }
                            else if (lines_dist.Count == 1)
                            {
                                PointF line2 = new PointF(e.X, e.Y);
                                lines_dist.Add(line2);
                                lines_line2 = CountParalleLineV(line2);
                            }
                            else if (lines_dist.Count == 2)
                            {
                                // Mirror of the horizontal case. The first point takes the first
                                // line's X and the pointer's Y, so the segment stays horizontal.
                                PointF line1 = new PointF(e.X, e.Y);
                                PointF line2 = new PointF(lines_dist[0].X, e.Y);
                                lines_dist.Clear();
                                lines_dist.Add(line2);
                                lines_dist.Add(line1);
                                lines_line2 = CountParalleLineV(line1);
                            }
                            DrawParalleLineHV(lines_line1, lines_line2, lines_dist);
                            break;
                        case MeasureType.Angle://角度
                            if (angle_line1.Count == 1)
                            {
                                PointF line1 = new PointF(e.X, e.Y);
                                angle_line1.Add(line1);
                            }
                            else if (angle_line1.Count == 2 && angle_line2.Count == 0)
                            {
                                angle_line1.Remove(angle_line1.Last());
                                PointF line1 = new Point(e.X, e.Y);
                                angle_line1.Add(line1);
                            }
                            else if (angle_line2.Count == 2)
                            {
                                angle_line2.Remove(angle_line2.Last());
                                PointF line2 = new Point(e.X, e.Y);
                                angle_line2.Add(line2);
                                startAngle = CountAngle(angle_line1);
                                sweepAngle = CountAngle(angle_line2) - startAngle;
                                if (sweepAngle >= 180)
                                {
                                    sweepAngle -= 360;
                                }
                                else if (sweepAngle <= -180)
                                {
                                    sweepAngle += 360;
                                }
                            }
                            DrawAngle(angle_line1, angle_line2);
                            break;
                        case MeasureType.Circle:
                            if (circle_points.Count == 1)
                            {
                                PointF point1 = new PointF(e.X, e.Y);
                                circle_points.Add(point1);
                            }
                            else if (circle_points.Count == 3)
                            {
                                circle_points.Remove(circle_points.Last());
                                PointF point1 = new PointF(e.X, e.Y);
                                circle_points.Add(point1);
                            }
                            Refresh();//OnPaint也调用DrawCircle,刷新放在这里
                            // Called with its default scale of 1, so the radius it returns is not
                            // used here.
                            DrawCircle(circle_points, out double radius);
                            break;
                        default:
                            break;
                    }
                }
                // Drags the zoom window. It moves only after a double-click has opened it and
                // while a press that began inside rect is held.
                if(mouseDown && doubleClick)
                {
                    // Frame pixels per control pixel. Example: a 1600-pixel frame in an 800-pixel
                    // control gives zoomx 2, so mouse x 100 maps to frame x 200.
                    float zoomx = (float)_frame.iWidth / Size.Width;
                    float zoomy = (float)_frame.iHeight / Size.Height;
                    mousePos = new PointF(e.X * zoomx, _frame.iHeight - e.Y * zoomy);
                    // The rectangle shows the frame area of the zoom window in control pixels.
                    // Example: width 800, zoom 2 and selectIndex 1 give 800/2/2 = 200 pixels,
                    // centred on the mouse.
                    rect.Width = (float)((double)width / zoomx / Math.Pow(2, selectIndex));
                    rect.Height = (float)((double)width / zoomy / Math.Pow(2, selectIndex));
                    rect.X = e.X - rect.Width / 2;
                    rect.Y = e.Y - rect.Height / 2;
                    // Sends the new centre to the zoom form so its view follows the drag.
                    pictureForm.mousePos = mousePos;
                    pictureForm.ChangeCenterPos();
                }
            }
        }

        /// <summary>
        /// Paints in layers. The camera library draws the frame straight into the window handle,
        /// then pe.Graphics adds the zoom rectangle, the measurement shapes, the labels, the grid,
        /// the centre lines and the fiber outlines on top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            try
            {
                int centerX = Width / 2, centerY = Height / 2;
                base.OnPaint(pe);
                DVPCamera.dvpDrawPicture(ref _frame, _frameData,
                                         Handle,
                                         IntPtr.Zero, IntPtr.Zero);     // 按显示区域等比例绘制
                gs = pe.Graphics;
                // Grid step in the units that CountPhysicalSize returns, which are the units the
                // labels print.
                int gridSpacing = MainForm.manualPara.wgxInterval;
                float zoomx = (float)_frame.iWidth / Size.Width;
                float zoomy = (float)_frame.iHeight / Size.Height;
                // Number of grid cells across the frame, widened by the offset. Example: if
                // CountPhysicalSize gives 400 for the frame width and gridSpacing is 50,
                // offsetSumx is 8.
                double offsetSumx = MainForm.manualPara.CountPhysicalSize(_frame.iWidth + Math.Abs(offsetX)) / gridSpacing;
                double offsetSumy = MainForm.manualPara.CountPhysicalSize(_frame.iHeight + Math.Abs(offsetY)) / gridSpacing;
                // Offsets converted from frame pixels to control pixels for the translate
                // transform below.
                float oftX = offsetX / zoomx;
                float oftY = (offsetY + static_oftY) / zoomy;
                // s and k are control pixels per grid cell. Example: an 800-pixel control, oftX 0
                // and 8 cells give s = 100.
                float s = (float)((Size.Width + Math.Abs(oftX)) / offsetSumx);
                float k = (float)((Size.Height + Math.Abs(oftY)) / offsetSumy);
                // The zoom rectangle stays visible from the first double-click on.
                if (doubleClick)
                {
                    gs.DrawRectangle(penRed, rect.X, rect.Y, rect.Width, rect.Height);
                }
                // Measurement overlays appear only on the control that holds drawText.
                if ((headText == "X" && drawText == "X") || (headText == "Y" && drawText == "Y"))
                {
                    #region 测量功能绘图
                    // Holds the pixel distance first, then the value CountPhysicalSize makes of
                    // it, for whichever case runs.
                    double pointdist = 0;
                    switch (measureType)
                    {
                        case MeasureType.PointDist://点距离
                            if (points.Count > 0)
                            {
                                for (int i = 0; i < points.Count; i++)
                                {
                                    gs.FillEllipse(brushPoint, points[i].X-pointSize, points[i].Y-pointSize, pointSize*2, pointSize*2);
                                }
                            }
                            if (points.Count == 2)
                            {
                                gs.DrawLines(penLine, points.ToArray());
                                // The length label appears only after the final click, not during
                                // the preview.
                                if (isClick)
                                {
                                    // Control-pixel deltas are scaled by zoomx and zoomy back to
                                    // frame pixels before CountPhysicalSize. Example: deltas 30 and 40 at zoom 2 give
                                    // sqrt(60^2 + 80^2) = 100 frame pixels.
                                    float squaredDist = (points[0].X - points[1].X)
                                     * (points[0].X - points[1].X) * zoomx * zoomx
                                     + (points[0].Y - points[1].Y)
                                     * (points[0].Y - points[1].Y) * zoomy * zoomy;
                                    pointdist = Math.Sqrt(squaredDist);
                                    // Turns the frame-pixel distance into physical size. It is
                                    // printed to one decimal at the second point.
                                    pointdist = MainForm.manualPara.CountPhysicalSize(pointdist);
                                    gs.DrawString(pointdist.ToString("F1") + "μm", font, brushPoint, points[1]);
                                }
                            }
                            break;
                        case MeasureType.PointLineDist://点到直线距离
                            if (pointLines_lines.Count > 0)
                            {
                                for (int i = 0; i < pointLines_lines.Count; i++)
                                {
                                    gs.FillEllipse(brushPoint, pointLines_lines[i].X - pointSize, pointLines_lines[i].Y - pointSize, pointSize * 2, pointSize * 2);
                                }
                            }
                            if (pointLines_points.Count > 0)
                            {
                                for (int i = 0; i < pointLines_points.Count; i++)
                                {
                                    gs.FillEllipse(brushPoint, pointLines_points[i].X - pointSize, pointLines_points[i].Y - pointSize, pointSize * 2, pointSize * 2);
                                }
                            }
                            if (pointLines_lines.Count == 2)
                            {
                                gs.DrawLine(penLine, pointLines_lines[0], pointLines_lines[1]);
                            }
                            if (pointLines_points.Count == 2)
                            {
                                gs.DrawLine(penLine, pointLines_points[0], pointLines_points[1]);
                                // Also links the foot to the end of the line, so the line looks
                                // extended when the foot falls outside the drawn segment.
                                gs.DrawLine(penLine, pointLines_points[1], pointLines_lines[1]);
                                if (isClick)
                                {
                                    PointF point3 = pointLines_points[0];
                                    PointF point4 = pointLines_points[1];
                                    float squaredDist = (point3.X - point4.X) * (point3.X - point4.X) * zoomx * zoomx
                                        + (point3.Y - point4.Y) * (point3.Y - point4.Y) * zoomy * zoomy;
                                    pointdist = Math.Sqrt(squaredDist);
                                    pointdist = MainForm.manualPara.CountPhysicalSize(pointdist);
                                    gs.DrawString(pointdist.ToString("F1") + "μm", font, brushPoint, point4);
                                }
                            }
                            break;
                        case MeasureType.LineDist://直线距离
                        // ParallelLine builds the same three lists as LineDist, so both draw the
                        // same way.
                        case MeasureType.ParallelLine:
                            if (lines_line1.Count > 0)
                            {
                                for (int i = 0; i < lines_line1.Count ; i++)
                                {
                                    gs.FillEllipse(brushPoint, lines_line1[i].X - pointSize, lines_line1[i].Y - pointSize, pointSize * 2, pointSize * 2);
                                }
                            }
                            if (lines_line2.Count > 0)
                            {
                                for (int i = 0; i < lines_line2.Count; i++)
                                {
                                    gs.FillEllipse(brushPoint, lines_line2[i].X - pointSize, lines_line2[i].Y - pointSize, pointSize * 2, pointSize * 2);
                                }
                            }
                            if (lines_dist.Count > 0)
                            {
                                for (int i = 0; i < lines_dist.Count; i++)
                                {
                                    gs.FillEllipse(brushPoint, lines_dist[i].X - pointSize, lines_dist[i].Y - pointSize, pointSize * 2, pointSize * 2);
                                }
                            }
                            if (lines_line1.Count == 2)
                            {
                                gs.DrawLines(penLine, lines_line1.ToArray());
                            }
                            if (lines_dist.Count == 2)
                            {
                                gs.DrawLines(penLine, lines_line2.ToArray());
                                gs.DrawLines(penLine, lines_dist.ToArray());
                                gs.DrawLine(penLine, lines_line1[1], lines_dist[1]);
                                if (isClick)
                                {
                                    PointF point3 = lines_dist[0];
                                    PointF point4 = lines_dist[1];
                                    float squaredDist = (point3.X - point4.X) * (point3.X - point4.X) * zoomx * zoomx
                                        + (point3.Y - point4.Y) * (point3.Y - point4.Y) * zoomy * zoomy;
                                    pointdist = Math.Sqrt(squaredDist);
                                    pointdist = MainForm.manualPara.CountPhysicalSize(pointdist);
                                    gs.DrawString(pointdist.ToString("F1") + "μm", font, brushPoint, point4);
                                }
                            }
                            break;
                        case MeasureType.ParallelLineH://水平平行线
                        // The horizontal and vertical modes draw edge-to-edge lines with no end
                        // dots and print the length of the segment between them.
                        case MeasureType.ParallelLineV://垂直平行线
                            if (lines_dist.Count > 0)
                            {
                                for (int i = 0; i < lines_dist.Count; i++)
                                {
                                    gs.FillEllipse(brushPoint, lines_dist[i].X - pointSize, lines_dist[i].Y - pointSize, pointSize * 2, pointSize * 2);
                                }
                            }
                            if (lines_line1.Count == 2)
                            {
                                gs.DrawLines(penLine, lines_line1.ToArray());
                            }
                            if (lines_dist.Count == 2)
                            {
                                gs.DrawLines(penLine, lines_line2.ToArray());
                                gs.DrawLines(penLine, lines_dist.ToArray());
                                if (isClick)
                                {
                                    PointF point3 = lines_dist[0];
                                    PointF point4 = lines_dist[1];
                                    float squaredDist = (point3.X - point4.X) * (point3.X - point4.X) * zoomx * zoomx
                                        + (point3.Y - point4.Y) * (point3.Y - point4.Y) * zoomy * zoomy;
                                    pointdist = Math.Sqrt(squaredDist);
                                    pointdist = MainForm.manualPara.CountPhysicalSize(pointdist);
                                    gs.DrawString(pointdist.ToString("F1") + "μm", font, brushPoint, point4);
                                }
                            }
                            break;
                        case MeasureType.Angle://角度
                            if (angle_line1.Count > 0)
                            {
                                for (int i = 0; i < angle_line1.Count; i++)
                                {
                                    gs.FillEllipse(brushPoint, angle_line1[i].X - pointSize, angle_line1[i].Y - pointSize, pointSize * 2, pointSize * 2);
                                }
                            }
                            if (angle_line2.Count > 0)
                            {
                                for (int i = 0; i < angle_line2.Count; i++)
                                {
                                    gs.FillEllipse(brushPoint, angle_line2[i].X - pointSize, angle_line2[i].Y - pointSize, pointSize * 2, pointSize * 2);
                                }
                            }
                            if (angle_line1.Count == 2)
                            {
                                gs.DrawLines(penLine, angle_line1.ToArray());
                            }
                            if (angle_line2.Count == 2)
                            {
                                gs.DrawLines(penLine, angle_line2.ToArray());
                                // The arc has a fixed 20-pixel radius around the vertex that the
                                // two arms share.
                                float r = 20;
                                oval = new RectangleF(angle_line2[0].X - r, angle_line2[0].Y - r, r * 2, r * 2);
                                gs.DrawArc(penArc, oval, startAngle, sweepAngle);
                                // Prints the size of the sweep without its sign. Unlike the
                                // distance labels, it is drawn during the preview too.
                                gs.DrawString(Math.Abs(sweepAngle).ToString("F1") + "°", font, brushPoint, angle_line2[1]);
                            }
                            break;
                        case MeasureType.Circle:
                            // Draws the circle through g rather than gs. Passing zoomx and zoomy
                            // makes the returned radius come out in frame pixels.
                            DrawCircle(circle_points, out pointdist, zoomx, zoomy);
                            // The radius label needs both a fixed third point and isClick.
                            if (isClick && circle_points.Count == 3)
                            {
                                pointdist = MainForm.manualPara.CountPhysicalSize(pointdist);
                                gs.DrawString("R " + pointdist.ToString("F1") + "μm", font, brushPoint, circle_points[2]);
                            }
                            break;
                        default:
                            break;
                    }
                    #endregion
                }
                // Moves the origin to the control centre. The label is then placed at minus
                // centre, which is the top-left corner.
                gs.TranslateTransform(centerX, centerY);
                gs.DrawString(headText, fontText, Brushes.Red, new Point(0 - centerX, 0 - centerY));
                // The second translate moves the grid origin with the offsets. Every grid and
                // outline coordinate below is relative to this shifted origin.
                gs.TranslateTransform(oftX, oftY);//[1]先平移坐标系

                // Grid indices run symmetrically around the origin. Truncation drops any half cell
                // at each side.
                int minX = -(int)(offsetSumx / 2);
                int maxX = (int)(offsetSumx / 2);
                int minY = -(int)(offsetSumy / 2);
                int maxY = (int)(offsetSumy / 2);
		//奇偶数问题(还有坐标系左移右移问题)
                if(offsetSumx%2 != 0)
                {
                     // Also taken when the cell count is fractional. One extra index goes on the
                     // side that the shift has widened. Example: 7 cells give -3 to 3, and with
                     // oftX ≥ 0 this becomes -4 to 3.
                     if (oftX >= 0)
                     {
                         minX = -(int)(offsetSumx / 2) - 1;
                         maxX = (int)(offsetSumx / 2);
                     }
                     else
                     {
                         minX = -(int)(offsetSumx / 2);
                         maxX = (int)(offsetSumx / 2) + 1;
                     }
                }
                if (offsetSumy % 2 != 0)
                {
                    if (oftY >= 0)
                    {
                        minY = -(int)(offsetSumy / 2) - 1;
                        maxY = (int)(offsetSumy / 2);
                    }
                    else
                    {
                        minY = -(int)(offsetSumy / 2);
                        maxY = (int)(offsetSumy / 2) + 1;
                    }
                }
                // X labels sit along y 0, one every s pixels. Y labels are negated because screen
                // y still grows downward here.
                if (MainForm.manualPara.checkWGX)
                {
                    for (int i = minX; i <= maxX; i++)
                    {
                        string text = (i * gridSpacing).ToString();
                        gs.DrawString(text, font, Brushes.Gray, s * i, 0);
                    }
                    for (int i = minY; i <= maxY; i++)
                    {
                        string text = (0 - (i * gridSpacing)).ToString();
                        gs.DrawString(text, font, Brushes.Gray, 0, k * i);
                    }
                }
                /*修改,解决单个像素Y轴偏移问题*/
                float oftY1 = -oftY;
                gs.ScaleTransform(1, -1);//从左到右-X轴,从下到上--Y轴
                // The flip mirrors Y, so the index range is swapped and negated. Example: -4 to 3
                // becomes -3 to 4.
                int oldMinY = minY;
                minY = 0 - maxY;
                maxY = 0 - oldMinY;
                if (MainForm.manualPara.checkWGX)
                {
                    for (int i = minX; i <= maxX; i++)
                    {
                        // After both translates and the flip, these end values map to the top and
                        // bottom of the control, so each vertical grid line spans the full height.
                        gs.DrawLine(Pens.Gray, s * i, centerY - oftY1, s * i, 0 - centerY - oftY1);
                    }
                    for (int i = minY; i <= maxY; i++)
                    {
                        // In the same way, x from centerX - oftX to -centerX - oftX spans the full
                        // control width.
                        gs.DrawLine(Pens.Gray, centerX - oftX, k * i, 0 - centerX - oftX, k * i);
                    }
                }
                // Red cross through the shifted origin, running to the control edges.
                if (MainForm.manualPara.checkZXX)
                {
                    gs.DrawLine(penRed, -centerX - oftX, 0, centerX - oftX, 0);
                    gs.DrawLine(penRed, 0, -centerY - oftY1, 0, centerY - 1 - oftY1);
                }
                // The fiber outline lines come from the geometry that FrameHandle last stored.
                if (MainForm.manualPara.checkLKX)
                {
                    if (fCount == 2 || (fCount == 1 && leftOrRight == 0))
                    {
                        // Dividing by the zoom turns frame pixels into control pixels. Negating Y
                        // cancels the flip, and the earlier offset subtraction cancels the
                        // translation, so each point lands at its place on the frame.
                        float[] endFaceLeftToPixel = new float[4];
                        for (int i = 0; i < endFaceLeft.Length; i++)
                        {
                            if (i == 0 || i == 2)
                            {
                                endFaceLeftToPixel[i] = (float)(endFaceLeft[i] / zoomx);
                            }
                            else
                            {
                                endFaceLeftToPixel[i] = (float)(0 - endFaceLeft[i] / zoomy);
                            }
                        }
                        var pointEndFaceL1 = new PointF(endFaceLeftToPixel[2], endFaceLeftToPixel[3]);
                        var pointEndFaceL2 = new PointF(endFaceLeftToPixel[0], endFaceLeftToPixel[1]);
                        // Each outline is a line through a reference point with slope
                        // -tan(angleLeft) in the flipped axes, cut at the right and left control
                        // edges. Example: angleLeft 0 gives a horizontal line at the point's
                        // height.
                        var pointLKXL1 = new PointF() { X = centerX-oftX };
                        pointLKXL1.Y = (float)(pointEndFaceL1.Y + (pointEndFaceL1.X - pointLKXL1.X) * Math.Tan(angleLeft * Math.PI / 180));
                        var pointLKXL2 = new PointF() { X = -centerX-oftX };
                        pointLKXL2.Y = (float)(pointEndFaceL1.Y - (pointLKXL2.X - pointEndFaceL1.X) * Math.Tan(angleLeft * Math.PI / 180));
                        gs.DrawLine(penLKXLeft, pointLKXL1, pointLKXL2);
                        var pointLKXL3 = new PointF() { X = centerX-oftX };
                        pointLKXL3.Y = (float)(pointEndFaceL2.Y + (pointEndFaceL2.X - pointLKXL3.X) * Math.Tan(angleLeft * Math.PI / 180));
                        var pointLKXL4 = new PointF() { X = -centerX-oftX };
                        pointLKXL4.Y = (float)(pointEndFaceL2.Y - (pointLKXL4.X - pointEndFaceL2.X) * Math.Tan(angleLeft * Math.PI / 180));
                        gs.DrawLine(penLKXLeft, pointLKXL3, pointLKXL4);

                        // A third line, through the fiber location point and parallel to the two
                        // end-face lines.
                        var pointFiberL1 = new PointF() { X = (float)(fiberLeft[0] / zoomx), Y = (float)(0 - fiberLeft[1] / zoomy) };
                        var pointLKXL5 = new PointF() { X = centerX-oftX };
                        pointLKXL5.Y = (float)(pointFiberL1.Y + (pointFiberL1.X - pointLKXL5.X) * Math.Tan(angleLeft * Math.PI / 180));
                        var pointLKXL6 = new PointF() { X = -centerX-oftX };
                        pointLKXL6.Y = (float)(pointFiberL1.Y - (pointLKXL6.X - pointFiberL1.X) * Math.Tan(angleLeft * Math.PI / 180));
                        gs.DrawLine(penLKXLeft, pointLKXL5, pointLKXL6);
                        // The end-face segment itself, between its two points.
                        gs.DrawLine(penLKXLeft, pointEndFaceL1, pointEndFaceL2);//左
                    }
                    // Right outlines use the same construction with angleRight, the right-side
                    // arrays and the blue pen.
                    if (fCount == 2 || (fCount == 1 && leftOrRight == 1))
                    {
                        float[] endFaceRightToPixel = new float[4];
                        for (int i = 0; i < endFaceRight.Length; i++)
                        {
                            if (i == 0 || i == 2)
                            {
                                endFaceRightToPixel[i] = (float)(endFaceRight[i] / zoomx);
                            }
                            else
                            {
                                endFaceRightToPixel[i] = (float)(0 - endFaceRight[i] / zoomy);
                            }
                        }
                        var pointEndFaceR1 = new PointF(endFaceRightToPixel[2], endFaceRightToPixel[3]);
                        var pointEndFaceR2 = new PointF(endFaceRightToPixel[0], endFaceRightToPixel[1]);
                        var pointLKXL1 = new PointF() { X = centerX-oftX };
                        pointLKXL1.Y = (float)(pointEndFaceR1.Y - (pointLKXL1.X - pointEndFaceR1.X) * Math.Tan(angleRight * Math.PI / 180));
                        var pointLKXL2 = new PointF() { X = -centerX-oftX };
                        pointLKXL2.Y = (float)(pointEndFaceR1.Y + (pointEndFaceR1.X - pointLKXL2.X) * Math.Tan(angleRight * Math.PI / 180));
                        gs.DrawLine(penLKXRight, pointLKXL1, pointLKXL2);
                        var pointLKXL3 = new PointF() { X = centerX-oftX };
                        pointLKXL3.Y = (float)(pointEndFaceR2.Y - (pointLKXL3.X - pointEndFaceR2.X) * Math.Tan(angleRight * Math.PI / 180));
                        var pointLKXL4 = new PointF() { X = -centerX-oftX };
                        pointLKXL4.Y = (float)(pointEndFaceR2.Y + (pointEndFaceR2.X - pointLKXL4.X) * Math.Tan(angleRight * Math.PI / 180));
                        gs.DrawLine(penLKXRight, pointLKXL3, pointLKXL4);

                        var pointFiberR1 = new PointF() { X = (float)(fiberRight[0] / zoomx), Y = (float)(0 - fiberRight[1] / zoomy) };
                        var pointLKXL5 = new PointF() { X = centerX-oftX};
                        pointLKXL5.Y = (float)(pointFiberR1.Y - (pointLKXL5.X - pointFiberR1.X) * Math.Tan(angleRight * Math.PI / 180));
                        var pointLKXL6 = new PointF() { X = -centerX-oftX };
                        pointLKXL6.Y = (float)(pointFiberR1.Y + (pointFiberR1.X - pointLKXL6.X) * Math.Tan(angleRight * Math.PI / 180));
                        gs.DrawLine(penLKXRight, pointLKXL5, pointLKXL6);
                        gs.DrawLine(penLKXRight, pointEndFaceR1, pointEndFaceR2);//右
                    }
                }
                gs.ResetTransform();//已测试,无需设置Graphics:Graphics.ResetClip()方法
            }catch(Exception ex)
            {
                // Shows the error text, then throws the exception again.
                MessageBox.Show(ex.Message, "相机图像绘制错误");
                throw ex;
            }
        }
        /// <summary>
        /// Deep-copies a list by writing it with a DataContractSerializer built for its runtime
        /// type and reading it back. Null input returns null. The cast gives null if the object
        /// read back is not a List&lt;T&gt;.
        /// </summary>
        public static List<T> List_Clone<T>(object List)
        {
            if (List == null)
            {
                return null;
            }
            using (Stream objectStream = new MemoryStream())
            {
                DataContractSerializer serializer = new DataContractSerializer(List.GetType());

                serializer.WriteObject(objectStream, List);

                objectStream.Seek(0, SeekOrigin.Begin);

                return serializer.ReadObject(objectStream) as List<T>;

            }
        }

        #region 点距离绘图
        /// <summary>
        /// Refresh repaints the control at once, wiping the previous preview. Then the current
        /// points and their joining line are drawn through g.
        /// </summary>
        private void DrawPoint(List<PointF> points)
        {
            Refresh();
            if (points.Count > 0)
            {
                for (int i = 0; i < points.Count; i++)
                {
                    g.FillEllipse(brushPoint, points[i].X - pointSize, points[i].Y - pointSize, pointSize * 2, pointSize * 2);
                }
            }
            if (points.Count > 1)
            {
                g.DrawLines(penLine, points.ToArray());
            }
        }
        #endregion
        #region 点到直线距离绘图
        /// <summary>
        /// Returns the foot of the perpendicular from p3 onto the line through line[0] and line[1].
        /// Vertical and horizontal lines use the direct cases. Example: line (0,0) to (2,2) and p3
        /// (0,4) give k 1, b 0, k2 -1, b2 4, foot (2,2). If the two line points coincide, no branch
        /// runs and (0,0) is returned.
        /// </summary>
        private PointF CountPointLine(List<PointF> line, PointF p3)
        {
            PointF p1 = line[0];
            PointF p2 = line[1];
            PointF p4;
            p4 = new PointF();
            if (p2.X != p1.X && p2.Y != p1.Y)
            {//直线
                float k = (p2.Y - p1.Y) / (p2.X - p1.X);//斜率k
                float b = p2.Y - k * p2.X;//常数b
                float k2 = -1 / k;//斜率k2
                float b2 = p3.Y - k2 * p3.X;//常数b2
                p4.X = (b - b2) / (k2 - k);
                p4.Y = k * p4.X + b;
            }
            else if (p2.X == p1.X && p2.Y != p1.Y)
            {//垂直线(x=b)
                p4.X = p2.X;
                p4.Y = p3.Y;
            }
            else if (p2.X != p1.X && p2.Y == p1.Y)
            {//水平线(y=b)
                p4.X = p3.X;
                p4.Y = p2.Y;
            }
            return p4;
        }
        /// <summary>
        /// Draws the same shapes as the PointLineDist case of OnPaint, but through g after a
        /// Refresh, so the preview follows the mouse.
        /// </summary>
        private void DrawPointLine(List<PointF> lines, List<PointF> pointLines_points)
        {
            Refresh();
            if (pointLines_lines.Count > 0)
            {
                for (int i = 0; i < pointLines_lines.Count; i++)
                {
                    g.FillEllipse(brushPoint, pointLines_lines[i].X - pointSize, pointLines_lines[i].Y - pointSize, pointSize * 2, pointSize * 2);
                }
            }
            if (pointLines_points.Count > 0)
            {
                for (int i = 0; i < pointLines_points.Count; i++)
                {
                    g.FillEllipse(brushPoint, pointLines_points[i].X - pointSize, pointLines_points[i].Y - pointSize, pointSize * 2, pointSize * 2);
                }
            }
            if (pointLines_lines.Count == 2)
            {
                g.DrawLine(penLine, pointLines_lines[0], pointLines_lines[1]);
            }
            if (pointLines_points.Count == 2)
            {
                g.DrawLine(penLine, pointLines_points[0], pointLines_points[1]);
                g.DrawLine(penLine, pointLines_points[1], pointLines_lines[1]);
            }
        }
        #endregion
        #region 直线距离绘图
        /// <summary>
        /// Returns two points: the midpoint of line2 and its foot on line1. Example: line1 (0,0) to
        /// (10,0) and line2 (0,5) to (10,5) give (5,5) and (5,0), 5 pixels apart.
        /// </summary>
        private List<PointF> CountLine(List<PointF> line1, List<PointF> line2)
        {
            List<PointF> cLine = new List<PointF>();
            PointF p1 = new PointF((line2[0].X + line2[1].X) / 2, (line2[0].Y + line2[1].Y) / 2);//求中点
            PointF p2 = CountPointLine(line1, p1);
            cLine.Add(p1);
            cLine.Add(p2);
            return cLine;
        }

        /// <summary>
        /// Preview form of the LineDist and ParallelLine drawing. The second line and its joining
        /// segments appear only once distLine has two points.
        /// </summary>
        private void DrawLineDist(List<PointF> line1, List<PointF> line2, List<PointF> distLine)
        {
            Refresh();
            if (line1.Count > 0)
            {
                for (int i = 0; i < line1.Count; i++)
                {
                    g.FillEllipse(brushPoint, line1[i].X - pointSize, line1[i].Y - pointSize, pointSize * 2, pointSize * 2);
                }
            }
            if (line2.Count > 0)
            {
                for (int i = 0; i < line2.Count; i++)
                {
                    g.FillEllipse(brushPoint, line2[i].X - pointSize, line2[i].Y - pointSize, pointSize * 2, pointSize * 2);
                }
            }
            if (distLine.Count > 0)
            {
                for (int i = 0; i < distLine.Count; i++)
                {
                    g.FillEllipse(brushPoint, distLine[i].X - pointSize, distLine[i].Y - pointSize, pointSize * 2, pointSize * 2);
                }
            }
            if (line1.Count == 2)
            {
                g.DrawLines(penLine, line1.ToArray());
            }
            if (distLine.Count == 2)
            {
                g.DrawLines(penLine, line2.ToArray());
                g.DrawLines(penLine, distLine.ToArray());
                g.DrawLine(penLine, line1[1], distLine[1]);
            }
        }
        #endregion
        #region 平行线法距离绘图
        /// <summary>
        /// Builds a segment through p, parallel to the given line and just as long, from half the
        /// line's X and Y spans. Example: line (0,0) to (10,4) and p (3,3) give (8,5) and (-2,1).
        /// </summary>
        private List<PointF> CountParalleLine(List<PointF> line, PointF p)
        {
            List<PointF> cLine = new List<PointF>();
            //求中点到线均值
            float avgDx = (line[0].X - line[1].X) / 2;//X
            float avgDy = (line[0].Y - line[1].Y) / 2;//Y
            PointF pp1 = new PointF(p.X - avgDx, p.Y - avgDy);
            PointF pp2 = new PointF(p.X + avgDx, p.Y + avgDy);
            cLine.Add(pp1);
            cLine.Add(pp2);
            return cLine;
        }

        /// <summary>
        /// Preview form of the horizontal and vertical modes. It puts dots only on the distance
        /// segment, since the two lines run edge to edge.
        /// </summary>
        private void DrawParalleLineHV(List<PointF> line1, List<PointF> line2, List<PointF> distLine)
        {
            Refresh();
            if (distLine.Count > 0)
            {
                for (int i = 0; i < distLine.Count; i++)
                {
                    g.FillEllipse(brushPoint, distLine[i].X - pointSize, distLine[i].Y - pointSize, pointSize * 2, pointSize * 2);
                }
            }
            if (line1.Count == 2)
            {
                g.DrawLines(penLine, line1.ToArray());
            }
            if (distLine.Count == 2)
            {
                g.DrawLines(penLine, line2.ToArray());
                g.DrawLines(penLine, distLine.ToArray());
            }
        }
        /// <summary>
        /// Full-width horizontal line at p.Y, from x 0 to the control width.
        /// </summary>
        private List<PointF> CountParalleLineH(PointF p)
        {
            List<PointF> cLine = new List<PointF>();
            float avgDx = 0;//X
            float avgDy = p.Y;//Y
            PointF pp1 = new PointF(avgDx, avgDy);
            PointF pp2 = new PointF(Size.Width, avgDy);
            cLine.Add(pp1);
            cLine.Add(pp2);
            return cLine;
        }
        /// <summary>
        /// Full-height vertical line at p.X, from y 0 to the control height.
        /// </summary>
        private List<PointF> CountParalleLineV(PointF p)
        {
            List<PointF> cLine = new List<PointF>();
            float avgDx = p.X;//X
            float avgDy = 0;//Y
            PointF pp1 = new PointF(avgDx, avgDy);
            PointF pp2 = new PointF(avgDx, Size.Height);
            cLine.Add(pp1);
            cLine.Add(pp2);
            return cLine;
        }
        #endregion
        #region 角度绘图
        /// <summary>
        /// Direction of the line from line[0] to line[1] in degrees, in y-down screen coordinates.
        /// Atan of the slope gives -90 to 90, and 180 is added when the line points left, so
        /// results fall in -90 to 270. Example: (0,0) to (-1,1) gives -45 + 180 = 135. Coincident
        /// points give -90.
        /// </summary>
        private float CountAngle(List<PointF> line)
        {
            PointF p1 = line[0];
            PointF p2 = line[1];
            float x, angle = 0;
            if (p2.X == p1.X)
            {//直线
                if (p2.Y > p1.Y)
                {
                    angle = 90;
                }
                else
                {
                    angle = -90;
                }
            }
            else
            {
                float k = (p2.Y - p1.Y) / (p2.X - p1.X);//斜率k
                x = (float)Math.Atan(k);
                angle = (float)(x * 180 / Math.PI);
            }
            if (p2.X - p1.X < 0)
            {
                angle = 180 + angle;
            }
            return angle;
        }

        /// <summary>
        /// Draws the arm dots and arms through g after a Refresh. The arc and angle label are drawn
        /// only in OnPaint.
        /// </summary>
        private void DrawAngle(List<PointF> line1, List<PointF> line2)
        {
            Refresh();
            if (line1.Count > 0)
            {
                for (int i = 0; i < line1.Count; i++)
                {
                    g.FillEllipse(brushPoint, line1[i].X - pointSize, line1[i].Y - pointSize, pointSize * 2, pointSize * 2);
                }
            }
            if (line2.Count > 0)
            {
                for (int i = 0; i < line2.Count; i++)
                {
                    g.FillEllipse(brushPoint, line2[i].X - pointSize, line2[i].Y - pointSize, pointSize * 2, pointSize * 2);
                }
            }
            if (line1.Count == 2)
            {
                g.DrawLines(penLine, line1.ToArray());
            }
            if (line2.Count == 2)
            {
                g.DrawLines(penLine, line2.ToArray());
            }
        }
        #endregion
        #region 拟合圆绘图
        /// <summary>
        /// Finds the circle through three points by solving the two perpendicular-bisector
        /// equations with Cramer's rule, with ee as the determinant. Example: (0,0), (2,0), (0,2)
        /// give centre (1,1) and r √2. The drawn circle uses control pixels, while radius scales
        /// the X and Y parts by x and y. When the points are collinear or two coincide, ee is zero
        /// and the centre comes out non-finite.
        /// </summary>
        private void DrawCircle(List<PointF> points, out double radius, double x = 1, double y = 1)
        {
            radius = 0;
            if (points.Count > 0)
            {
                for (int i = 0; i < points.Count; i++)
                {
                    g.FillEllipse(brushPoint, points[i].X - pointSize, points[i].Y - pointSize, pointSize * 2, pointSize * 2);
                }
            }
            if (points.Count == 3)
            {
                float x1 = points[0].X;
                float x2 = points[1].X;
                float x3 = points[2].X;
                float y1 = points[0].Y;
                float y2 = points[1].Y;
                float y3 = points[2].Y;
                double a = x1 - x2;
                double b = y1 - y2;
                double c = x1 - x3;
                double d = y1 - y3;
                double e = (x1 * x1 - x2 * x2) + (y1 * y1 - y2 * y2);
                double f = (x1 * x1 - x3 * x3) + (y1 * y1 - y3 * y3);
                double m = e / 2;
                double n = f / 2;
                double ee = b * c - a * d;
                float offsetx = (float)(-(d * m - b * n) / ee);
                float offsety = (float)(-(a * n - c * m) / ee);
                float ox = x1 - offsetx;
                float oy = y1 - offsety;
                float r = (float)Math.Sqrt(ox * ox + oy * oy);
                radius = Math.Sqrt(ox * ox * x * x + oy * oy * y * y);
                g.DrawEllipse(penLine, offsetx - r, offsety - r, r * 2, r * 2);
                g.FillEllipse(brushPoint, offsetx - pointSize, offsety - pointSize, pointSize * 2, pointSize * 2);
            }
        }
        #endregion

        /// <summary>
        /// Unhooks the handler from the previous camera before hooking the new one, so frames from
        /// the old camera stop reaching this control.
        /// </summary>
        public void StartPreview(CameraCreate cameraCreate)
        {
            if (_camera != null)
            {
                _camera.NewFrame -= Camera_NewFrame;                   // 移除处理函数
            }
            _camera = cameraCreate;
            _camera.NewFrame += Camera_NewFrame;                       // 增加处理函数
        }

        /// <summary>
        /// Unsubscribes but keeps _camera, so a later StartPreview unhooks it again. Removing a
        /// handler that is no longer attached does nothing in .NET.
        /// </summary>
        public void StopPreview()
        {
            if (_camera != null)
            {
                _camera.NewFrame -= Camera_NewFrame;
            }
        }

        /// <summary>
        /// Stores the latest frame header and data pointer, which OnPaint, the zoom code and
        /// IndexChange read. The two flags cycle through three states, so FrameHandle runs on every
        /// third frame and every frame requests a repaint.
        /// </summary>
        private void Camera_NewFrame(object sender, NewFrameEventArgs e)
        {
            _frame = e.Frame;
            _frameData = e.FrameData;

            if (imageProcessStatus)
            {//fpga计算一次耗时最大为62ms,则帧率提升至14帧每秒
                if (imageProcessStatus1)
                {
                    // Describes the camera buffer to the image processing as an 8-bit bitmap of
                    // the frame's width and height, using the frame data pointer as its bits.
                    BitmapInfo bmpInfo = new BitmapInfo();
                    bmpInfo.bitmap.bmBitsPixel = 8;
                    bmpInfo.bitmap.bmBits = _frameData;
                    bmpInfo.bitmap.bmHeight = _frame.iHeight;
                    bmpInfo.bitmap.bmWidth = _frame.iWidth;
                    bmpInfo.bitmap.bmType = 0;
                    FrameHandle(bmpInfo);
                    imageProcessStatus = false;
                    imageProcessStatus1 = false;
                }
                else
                {
                    imageProcessStatus1 = true;
                }
            }
            else
            {
                imageProcessStatus = true;
            }

            Invalidate();           // Ask for repaint
        }

        #region 处理函数
        /// <summary>
        /// Opens a new zoom window centred on the double-clicked point. It uses the same position
        /// and size rules as the drag in MouseMove, with mousePos flipped to count up from the
        /// bottom.
        /// </summary>
        private void CameraPreview_DoubleClick(object sender, EventArgs e)
        {
            float zoomx = (float)_frame.iWidth / Size.Width;
            float zoomy = (float)_frame.iHeight / Size.Height;
            MouseEventArgs m = (MouseEventArgs)e;
            mousePos = new PointF(m.X * zoomx, _frame.iHeight - m.Y * zoomy);
            rect.Width = (float)((double)width / zoomx / Math.Pow(2, selectIndex));
            rect.Height = (float)((double)width / zoomy / Math.Pow(2, selectIndex));
            rect.X = m.X - rect.Width / 2;
            rect.Y = m.Y - rect.Height / 2;
            doubleClick = true;
            pictureForm = new PictureForm(mousePos, headText);
            pictureForm.Show();
        }

        /// <summary>
        /// Runs fiber detection on one frame and copies the results into the fields OnPaint uses.
        /// Partition gives the fiber count, which picks the branch. With any other count, only
        /// fCount changes, and the outlines follow it.
        /// </summary>
        private void FrameHandle(object frameInfo)
        {
            BitmapInfo bmpInfo = (BitmapInfo)frameInfo;
            using (FibreProc proc = fp = new FibreProc(ref bmpInfo))                  // 包含所有图像处理方法
            {
                fCount = fp.Partition();                                            // 对单帧图像进行检测
                if (fCount == 1)                                                    // 如果检测出只有1根光纤
                {
                    // fCount now holds the value Location returns, replacing the count from
                    // Partition.
                    fCount = fp.Location();                                         // 计算检测出光纤的参数
                    FIBREINFO fiber1 = fp.GetResult(0);                             // 获取计算结果信息
                    if(fiber1.Direction ==1)
                    {//判断左右,找到左边光纤
                        // The angle comes from Atan2 of the direction components, so it lies in
                        // -180 to 180 degrees. Positions are made relative to the frame centre,
                        // less the offsets. Example: width 1600, Location[2] 900 and offsetX 20
                        // give 80.
                        angleLeft = Math.Atan2(fiber1.Location[1], fiber1.Location[0]) * 180 / Math.PI;
                        fiberLeft[0] = fiber1.Location[2]-_frame.iWidth/2-offsetX;
                        fiberLeft[1] = fiber1.Location[3]-_frame.iHeight/2-offsetY;
                        cutAngleLeft=fiber1.CleavingAngle;
                        diameterLeft=fiber1.Diameter;
                        endFaceLeft[0] = fiber1.Endface[0]-_frame.iWidth/2-offsetX;
                        endFaceLeft[1] = fiber1.Endface[1]-_frame.iHeight/2-offsetY;
                        endFaceLeft[2] = fiber1.Endface[2]-_frame.iWidth/2-offsetX;
                        endFaceLeft[3] = fiber1.Endface[3]-_frame.iHeight/2-offsetY;
                        leftOrRight = 0;
                    }
                    else
                    {//再找右边光纤
                        angleRight = Math.Atan2(fiber1.Location[1], fiber1.Location[0]) * 180 / Math.PI;
                        fiberRight[0] = fiber1.Location[2]-_frame.iWidth/2-offsetX;
                        fiberRight[1] = fiber1.Location[3]-_frame.iHeight/2-offsetY;
                        cutAngleRight=fiber1.CleavingAngle;
                        diameterRight=fiber1.Diameter;
                        endFaceRight[0] = fiber1.Endface[0]-_frame.iWidth/2-offsetX;
                        endFaceRight[1] = fiber1.Endface[1]-_frame.iHeight/2-offsetY;
                        endFaceRight[2] = fiber1.Endface[2]-_frame.iWidth/2-offsetX;
                        endFaceRight[3] = fiber1.Endface[3]-_frame.iHeight/2-offsetY;
                        leftOrRight = 1;
                    }
                } else if(fCount ==2)
                {//若要的光纤在两根光纤中，无固定先后顺序，因此需要进行判断
                    // These locals hide the fields of the same name, so the array fields are
                    // reached through this below.
                    FIBREINFO fiberLeft=new FIBREINFO(),fiberRight=new FIBREINFO();
                    fCount = fp.Location();                                         // 计算检测出光纤的参数
                    FIBREINFO fiber1 = fp.GetResult(0);
                    FIBREINFO fiber2 = fp.GetResult(1);
                    // The fiber with Direction 1 is treated as the left one and the other as the
                    // right, whatever order the results come in.
                    if (fiber1.Direction == 1)
                    {//判断左右,找到左光纤
                        fiberLeft = fiber1;
                        fiberRight = fiber2;
                    }
                    else
                    {//再找右边光纤
                        fiberLeft = fiber2;
                        fiberRight = fiber1;
                    }
                    angleLeft = Math.Atan2(fiberLeft.Location[1], fiberLeft.Location[0]) * 180 / Math.PI;
                    this.fiberLeft[0] = fiberLeft.Location[2] - _frame.iWidth / 2 - offsetX;
                    this.fiberLeft[1] = fiberLeft.Location[3] - _frame.iHeight / 2 - offsetY;
                    cutAngleLeft = fiberLeft.CleavingAngle;
                    diameterLeft = fiberLeft.Diameter;
                    endFaceLeft[0] = fiberLeft.Endface[0] - _frame.iWidth / 2 - offsetX;
                    endFaceLeft[1] = fiberLeft.Endface[1] - _frame.iHeight / 2 - offsetY;
                    endFaceLeft[2] = fiberLeft.Endface[2] - _frame.iWidth / 2 - offsetX;
                    endFaceLeft[3] = fiberLeft.Endface[3] - _frame.iHeight / 2 - offsetY;

                    angleRight = Math.Atan2(fiberRight.Location[1], fiberRight.Location[0]) * 180 / Math.PI;
                    this.fiberRight[0] = fiberRight.Location[2] - _frame.iWidth / 2 - offsetX;
                    this.fiberRight[1] = fiberRight.Location[3] - _frame.iHeight / 2 - offsetY;
                    cutAngleRight = fiberRight.CleavingAngle;
                    diameterRight = fiberRight.Diameter;
                    endFaceRight[0] = fiberRight.Endface[0] - _frame.iWidth / 2 - offsetX;
                    endFaceRight[1] = fiberRight.Endface[1] - _frame.iHeight / 2 - offsetY;
                    endFaceRight[2] = fiberRight.Endface[2] - _frame.iWidth / 2 - offsetX;
                    endFaceRight[3] = fiberRight.Endface[3] - _frame.iHeight / 2 - offsetY;
                }
            }
        }
        #endregion

        /// <summary>
        /// Only a press inside the zoom rectangle starts a drag. Presses elsewhere leave mouseDown
        /// false.
        /// </summary>
        private void CameraPreview_MouseDown(object sender, MouseEventArgs e)
        {
            if(rect.Contains(e.X,e.Y))
            {
                mouseDown = true;
            }
        }

        private void CameraPreview_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        /// <summary>
        /// Resizes the zoom rectangle for a new zoom step and keeps its centre. Example: width 800
        /// and zoom 2 give 400 pixels at index 0 and 100 at index 2.
        /// </summary>
        public void IndexChange(int index)
        {
            selectIndex = index;
            float zoomx = (float)_frame.iWidth / Size.Width;
            float zoomy = (float)_frame.iHeight / Size.Height;
            PointF center = new PointF();
            center.X = rect.X + rect.Width / 2;
            center.Y = rect.Y + rect.Height / 2;
            rect.Width = (float)((double)width / zoomx / Math.Pow(2, index));
            rect.Height = (float)((double)width / zoomy / Math.Pow(2, index));
            rect.X = center.X - rect.Width / 2;
            rect.Y = center.Y - rect.Height / 2;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the five mouse handlers. Layout is suspended while they are attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CameraPreview
            // 
            this.DoubleClick += new System.EventHandler(this.CameraPreview_DoubleClick);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CameraPreview_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CameraPreview_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CameraPreview_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CameraPreview_MouseUp);
            this.ResumeLayout(false);

        }
    }
}
