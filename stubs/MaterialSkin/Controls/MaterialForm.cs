// Stand-in for the MaterialSkin library: a form with a top band, as tall as its top padding,
// painted in the scheme's primary colour with the title in the text shade.
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    public class MaterialForm : Form
    {
        private bool _sizable = true;

        public MaterialTabControl DrawerTabControl { get; set; }

        public bool Sizable
        {
            get { return _sizable; }
            set
            {
                _sizable = value;
                FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
            }
        }

        public MaterialForm()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            var scheme = MaterialSkinManager.Instance.ColorScheme;
            if (scheme == null)
            {
                return;
            }

            using (var band = new SolidBrush(scheme.PrimaryColor))
            using (var title = new SolidBrush(scheme.TextColor))
            using (var font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                e.Graphics.FillRectangle(band, 0, 0, ClientSize.Width, Padding.Top);
                e.Graphics.DrawString(Text, font, title, 14, (Padding.Top - font.Height) / 2);
            }
        }
    }
}
