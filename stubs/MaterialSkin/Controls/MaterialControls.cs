// Stand-in for the MaterialSkin library: its controls, built on the Windows Forms ones, with the
// properties that a designer file sets on them.
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    public class MaterialTabControl : TabControl
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }

        public MaterialTabControl()
        {
            // Mono's TabPage.ImageKey looks the key up in its tab control's ImageList and fails
            // when there is none, so the tabs start with an empty one.
            ImageList = new ImageList();
        }
    }

    public class MaterialLabel : Label
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
    }

    public class MaterialCheckbox : CheckBox
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
        public Point MouseLocation { get; set; }
        public bool Ripple { get; set; }

        /// <summary>
        /// A read-only box does not change when clicked.
        /// </summary>
        public bool ReadOnly
        {
            get { return !AutoCheck; }
            set { AutoCheck = !value; }
        }
    }

    public class MaterialTextBox : TextBox
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
        public bool AnimateReadOnly { get; set; }
        public Image LeadingIcon { get; set; }
        public Image TrailingIcon { get; set; }

        /// <summary>
        /// Masks the typed text.
        /// </summary>
        public bool Password
        {
            get { return PasswordChar != '\0'; }
            set { PasswordChar = value ? '●' : '\0'; }
        }
    }

    public class MaterialButton : Button
    {
        public enum MaterialButtonDensity
        {
            Default
        }

        public enum MaterialButtonType
        {
            Contained
        }

        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
        public MaterialButtonDensity Density { get; set; }
        public MaterialButtonType Type { get; set; }
        public bool HighEmphasis { get; set; }
        public bool UseAccentColor { get; set; }
        public Color NoAccentTextColor { get; set; }

        public Image Icon
        {
            get { return Image; }
            set { Image = value; }
        }

        public MaterialButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            AutoSize = true;
        }

        /// <summary>
        /// A contained button is filled with the primary colour and written in the text shade.
        /// </summary>
        internal void ApplyScheme(ColorScheme scheme)
        {
            if (Type == MaterialButtonType.Contained)
            {
                BackColor = scheme.PrimaryColor;
                ForeColor = scheme.TextColor;
            }
        }
    }
}
