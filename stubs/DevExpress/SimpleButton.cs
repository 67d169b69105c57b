// Stand-in for the DevExpress editors: a plain WinForms button that takes the members the
// setup window sets.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles ButtonStyle { get; set; }

        /// <summary>
        /// Appearance is copied only once, at handle creation; later changes are ignored, unlike
        /// DevExpress.
        /// </summary>
        protected override void OnCreateControl()
        {
            if (Appearance.Options.UseFont && Appearance.Font != null) Font = Appearance.Font;
            if (Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
            if (ButtonStyle == BorderStyles.NoBorder)
            {
                FlatStyle = FlatStyle.Flat;
                FlatAppearance.BorderSize = 0;
            }
            BackgroundImageLayout = ImageLayout.Stretch;
            base.OnCreateControl();
        }
    }
}
