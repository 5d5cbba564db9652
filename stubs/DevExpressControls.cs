// Stand-in for the DevExpress WinForms controls that Form1 uses: no registry serves DevExpress here.
// Plain Windows Forms controls, with only the members that Form1 and its designer code use; what an
// appearance sets goes to the control's own font and colours.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode
    {
        Default,
        Vertical
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class AppearanceObject
    {
        private readonly Control control;

        public AppearanceObject(Control control)
        {
            this.control = control;
        }

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public Font Font
        {
            get { return control.Font; }
            set { control.Font = value; }
        }

        public Color ForeColor
        {
            get { return control.ForeColor; }
            set { control.ForeColor = value; }
        }

        public Color BackColor
        {
            get { return control.BackColor; }
            set { control.BackColor = value; }
        }
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }

        /// <summary>
        /// Vertical keeps the designer's width and fits the height to the text; the default sizes the
        /// label to its text.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                autoSizeMode = value;
                AutoSize = value != LabelAutoSizeMode.Vertical;
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            if (autoSizeMode == LabelAutoSizeMode.Vertical) Height = PreferredHeight;
        }
    }

    public class TextEditProperties : ISupportInitialize
    {
        public TextEditProperties(Control control)
        {
            Appearance = new AppearanceObject(control);
            AppearanceDisabled = new AppearanceObject(control);
        }

        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceDisabled { get; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new TextEditProperties(this);
        }

        public TextEditProperties Properties { get; }

        public object EditValue
        {
            get { return Text; }
            set { Text = System.Convert.ToString(value); }
        }
    }

    public class SimpleButton : Button
    {
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
