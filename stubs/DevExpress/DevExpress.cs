// Stand-in for the commercial DevExpress WinForms suite, which no registry serves. It holds only
// the members that the program calls, records what it is told and paints nothing.
using System.Windows.Forms;

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register()
        {
        }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static void EnableFormSkins()
        {
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public string ActiveSkinName { get; private set; } = "DevExpress Style";

        public void SetSkinStyle(string skinName)
        {
            ActiveSkinName = skinName;
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }
}
