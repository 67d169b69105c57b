// Stand-in for the DevExpress editors: a plain WinForms text box whose Properties are applied
// when the designer ends their initialisation.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
        }

        public RepositoryItemTextEdit Properties { get; }
    }

    public class RepositoryItemTextEdit : ISupportInitialize
    {
        readonly TextEdit owner;

        public RepositoryItemTextEdit(TextEdit owner)
        {
            this.owner = owner;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        // Applied at once, so that the Size the designer sets next keeps its height.
        public bool AutoHeight
        {
            get { return owner.AutoSize; }
            set { owner.AutoSize = value; }
        }
        public BorderStyles BorderStyle { get; set; }
        public char PasswordChar { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (Appearance.Options.UseFont && Appearance.Font != null) owner.Font = Appearance.Font;
            // A text box cannot show a see-through background: such a colour leaves its own.
            if (Appearance.Options.UseBackColor && Appearance.BackColor.A == 255) owner.BackColor = Appearance.BackColor;
            if (BorderStyle == BorderStyles.NoBorder) owner.BorderStyle = System.Windows.Forms.BorderStyle.None;
            owner.PasswordChar = PasswordChar;
        }
    }
}
