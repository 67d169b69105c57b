// Stand-in for the DevExpress editors: only the appearance members that the setup window sets.
using System.Drawing;

namespace DevExpress.XtraEditors
{
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseImage { get; set; }
    }

    /// <summary>
    /// Setting these raises no change event here, so nothing repaints, unlike DevExpress.
    /// </summary>
    public class AppearanceObject
    {
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder
    }
}
