// Stand-in for the MaterialSkin library: the manager that applies a theme and a colour scheme to
// the forms it manages.
using MaterialSkin.Controls;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin
{
    public class MaterialSkinManager
    {
        public enum Themes
        {
            LIGHT
        }

        private readonly List<MaterialForm> _forms = new List<MaterialForm>();
        private Themes _theme = Themes.LIGHT;
        private ColorScheme _colorScheme;

        public static MaterialSkinManager Instance { get; } = new MaterialSkinManager();

        public bool EnforceBackcolorOnAllComponents { get; set; }

        public Themes Theme
        {
            get { return _theme; }
            set { _theme = value; UpdateForms(); }
        }

        public ColorScheme ColorScheme
        {
            get { return _colorScheme; }
            set { _colorScheme = value; UpdateForms(); }
        }

        public Color BackgroundColor
        {
            get { return Color.FromArgb(255, 250, 250, 250); }
        }

        public Color TextColor
        {
            get { return Color.FromArgb(255, 33, 33, 33); }
        }

        /// <summary>
        /// The fill of a text field, a shade darker than the background.
        /// </summary>
        public Color FieldColor
        {
            get { return Color.FromArgb(255, 232, 232, 232); }
        }

        private MaterialSkinManager()
        {
        }

        public void AddFormToManage(MaterialForm form)
        {
            _forms.Add(form);
            UpdateForm(form);
        }

        private void UpdateForms()
        {
            foreach (var form in _forms)
            {
                UpdateForm(form);
            }
        }

        private void UpdateForm(MaterialForm form)
        {
            form.BackColor = BackgroundColor;
            UpdateControls(form.Controls);
            form.Invalidate();
        }

        private void UpdateControls(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (EnforceBackcolorOnAllComponents)
                {
                    control.BackColor = BackgroundColor;
                    control.ForeColor = TextColor;
                }
                if (control is MaterialTextBox)
                {
                    control.BackColor = FieldColor;
                }
                if (control is MaterialButton button && _colorScheme != null)
                {
                    button.ApplyScheme(_colorScheme);
                }
                UpdateControls(control.Controls);
            }
        }
    }
}
