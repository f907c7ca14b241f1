// Stand-in for DevExpress: DevExpress.LookAndFeel.UserLookAndFeel, which keeps the application-wide style set.
using System;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public LookAndFeelStyle Style { get; private set; } = LookAndFeelStyle.Style3D;
        public bool UseWindowsXPTheme { get; private set; }
        public string SkinName { get; private set; } = "";

        public event EventHandler StyleChanged;

        public void SetDefaultStyle() { Set(LookAndFeelStyle.Style3D, false, ""); }
        public void SetWindowsXPStyle() { Set(Style, true, SkinName); }
        public void SetFlatStyle() { Set(LookAndFeelStyle.Flat, false, ""); }
        public void SetUltraFlatStyle() { Set(LookAndFeelStyle.UltraFlat, false, ""); }
        public void SetOffice2003Style() { Set(LookAndFeelStyle.Office2003, false, ""); }
        public void SetSkinStyle(string skinName) { Set(LookAndFeelStyle.Skin, false, skinName ?? ""); }

        private void Set(LookAndFeelStyle style, bool xp, string skin)
        {
            Style = style;
            UseWindowsXPTheme = xp;
            SkinName = skin;
            StyleChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
