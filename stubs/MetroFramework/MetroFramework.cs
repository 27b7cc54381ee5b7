// Stand-in for the MetroFramework UI library, which cannot be had here. It holds only the types and
// members that MainForm and its designer use, as plain Windows Forms subclasses.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroColorStyle { Default, Black, White, Silver, Blue, Green, Lime, Teal, Orange, Brown, Pink, Magenta, Purple, Red, Yellow }

    public enum MetroThemeStyle { Default, Light, Dark }
}

namespace MetroFramework.Forms
{
    /// <summary>
    /// A form that draws BackImage in its top left corner, BackImagePadding from the edges and no
    /// larger than BackMaxSize on either side.
    /// </summary>
    public class MetroForm : Form
    {
        private Image backImage;
        private Padding backImagePadding;
        private int backMaxSize;

        public MetroForm()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public Image BackImage
        {
            get { return backImage; }
            set { backImage = value; Invalidate(); }
        }

        public Padding BackImagePadding
        {
            get { return backImagePadding; }
            set { backImagePadding = value; Invalidate(); }
        }

        public int BackMaxSize
        {
            get { return backMaxSize; }
            set { backMaxSize = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (backImage == null)
            {
                return;
            }
            int max = backMaxSize > 0 ? backMaxSize : int.MaxValue;
            double scale = System.Math.Min(1.0, (double)max / System.Math.Max(backImage.Width, backImage.Height));
            e.Graphics.DrawImage(backImage, backImagePadding.Left, backImagePadding.Top,
                (int)(backImage.Width * scale), (int)(backImage.Height * scale));
        }
    }
}

namespace MetroFramework.Controls
{
    public class MetroTabControl : TabControl
    {
        public MetroColorStyle Style { get; set; }

        public MetroThemeStyle Theme { get; set; }

        public bool UseSelectable { get; set; }
    }

    public class MetroTabPage : TabPage
    {
        public bool HorizontalScrollbarBarColor { get; set; }

        public bool HorizontalScrollbarHighlightOnWheel { get; set; }

        public int HorizontalScrollbarSize { get; set; }

        public bool VerticalScrollbarBarColor { get; set; }

        public bool VerticalScrollbarHighlightOnWheel { get; set; }

        public int VerticalScrollbarSize { get; set; }
    }
}
