// Stand-in for the MaterialSkin library, which NuGet does not serve: a small replacement with only the
// members that FormMain calls, written from those calls. The manager applies its theme and colour scheme
// to the forms it manages; the controls are the plain Windows Forms controls they are built on.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MaterialSkin.Controls;

namespace MaterialSkin
{
    // The colours carry their Material palette values as 0xRRGGBB.
    public enum Primary { Blue400 = 0x42A5F5, Blue500 = 0x2196F3 }

    public enum Accent { LightBlue200 = 0x81D4FA }

    public enum TextShade { WHITE = 0xFFFFFF }

    public enum MouseState { HOVER }

    public class ColorScheme
    {
        public readonly Color PrimaryColor, DarkPrimaryColor, LightPrimaryColor, AccentColor, TextColor;

        public ColorScheme(Primary primary, Primary darkPrimary, Primary lightPrimary, Accent accent, TextShade textShade)
        {
            PrimaryColor = FromRgb((int)primary);
            DarkPrimaryColor = FromRgb((int)darkPrimary);
            LightPrimaryColor = FromRgb((int)lightPrimary);
            AccentColor = FromRgb((int)accent);
            TextColor = FromRgb((int)textShade);
        }

        static Color FromRgb(int rgb)
        {
            return Color.FromArgb(255, Color.FromArgb(rgb));
        }
    }

    public class MaterialSkinManager
    {
        public enum Themes { LIGHT }

        // The light theme: a light background with dark text.
        public static readonly Color LightBackground = Color.FromArgb(0xFA, 0xFA, 0xFA);
        public static readonly Color DarkText = Color.FromArgb(0x21, 0x21, 0x21);

        public static MaterialSkinManager Instance { get; } = new MaterialSkinManager();

        readonly List<MaterialForm> forms = new List<MaterialForm>();
        Themes theme;
        ColorScheme colorScheme;

        public Themes Theme
        {
            get { return theme; }
            set { theme = value; Apply(); }
        }

        public ColorScheme ColorScheme
        {
            get { return colorScheme; }
            set { colorScheme = value; Apply(); }
        }

        public void AddFormToManage(MaterialForm form)
        {
            forms.Add(form);
            Apply();
        }

        void Apply()
        {
            foreach (MaterialForm form in forms)
            {
                form.BackColor = LightBackground;
                form.ForeColor = DarkText;
                Apply(form.Controls);
                form.Invalidate();
            }
        }

        void Apply(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                control.BackColor = LightBackground;
                control.ForeColor = DarkText;
                MaterialRaisedButton raised = control as MaterialRaisedButton;
                if (raised != null && raised.Primary && colorScheme != null)
                {
                    raised.BackColor = colorScheme.PrimaryColor;
                    raised.ForeColor = colorScheme.TextColor;
                }
                Apply(control.Controls);
            }
        }
    }
}

namespace MaterialSkin.Controls
{
    /// <summary>
    /// Managed forms take the stub manager's light background and dark text, but only primary
    /// raised buttons get scheme colours, so a MaterialFlatButton's Primary changes nothing here,
    /// unlike MaterialSkin, which draws a primary flat button's text in the primary colour.
    /// </summary>
    public class MaterialForm : Form
    {
        // The height of the header band, which the designer leaves free above the controls.
        public const int HeaderHeight = 64;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ColorScheme scheme = MaterialSkinManager.Instance.ColorScheme;
            if (scheme == null)
            {
                return;
            }
            using (SolidBrush band = new SolidBrush(scheme.PrimaryColor))
            using (SolidBrush title = new SolidBrush(scheme.TextColor))
            using (Font font = new Font(Font.FontFamily, 14f))
            {
                e.Graphics.FillRectangle(band, 0, 0, ClientSize.Width, HeaderHeight);
                e.Graphics.DrawString(Text, font, title, 14, 20);
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }

    public class MaterialSingleLineTextField : TextBox
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
        /// <summary>
        /// Hint is only stored in this stub and never drawn, unlike MaterialSkin, which shows it in
        /// the field while it is empty.
        /// </summary>
        public string Hint { get; set; }
    }

    public class MaterialRaisedButton : Button
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
        /// <summary>
        /// Icon is only stored here and never painted, unlike MaterialSkin, which draws it on the
        /// button beside the text.
        /// </summary>
        public Image Icon { get; set; }
        public bool Primary { get; set; }
    }

    public class MaterialFlatButton : Button
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
        public Image Icon { get; set; }
        public bool Primary { get; set; }
    }

    public class MaterialProgressBar : ProgressBar
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
    }
}
