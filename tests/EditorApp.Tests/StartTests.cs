/*
 * Check what Main shows: title and skin from settings.txt, the argument file's text in Form1,
 * untouched defaults without settings, and an error box then an empty window for a missing file.
 */
using CV;
using DevExpress.LookAndFeel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EditorApp.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensTheFileInTheMainWindowWithTheSettings()
        {
            string folder = Driver.NewFolder();
            // Settings are key:value lines; title and theme here must override the defaults in
            // data.
            File.WriteAllText(Path.Combine(Driver.AppFolder, "settings.txt"), "title:Kira Dilekçesi\ntheme:Office 2019 Colorful\n");
            string file = Path.Combine(folder, "dilekce.txt");
            File.WriteAllText(file, "Sayın Müdürlüğe");
            string caption = null, skin = null, text = null;
            Driver.RunMain(folder, new[] { file }, form =>
            {
                // Steps see any top visible form; returning false waits until Form1 is on top.
                if (!(form is Form1))
                {
                    return false;
                }
                caption = form.Text;
                skin = UserLookAndFeel.Default.ActiveSkinName;
                text = form.Controls.OfType<RichTextBox>().Single().Text;
                form.Close();
                return true;
            });
            Assert.Equal("Kira Dilekçesi", caption);
            Assert.Equal("Office 2019 Colorful", skin);
            Assert.Equal("Sayın Müdürlüğe", text);
        }

        [Fact]
        public void WithoutSettingsTheDefaultsStay()
        {
            string caption = null, skin = null;
            Driver.RunMain(Driver.NewFolder(), new string[0], form =>
            {
                // The first visible form is taken as is; its caption must be the default title.
                caption = form.Text;
                skin = UserLookAndFeel.Default.ActiveSkinName;
                form.Close();
                return true;
            });
            Assert.Equal("Dilekçe", caption);
            Assert.Equal("DevExpress Style", skin);
            Assert.Equal("dd/MM/yyyyy", data.format);
            Assert.Equal("no", data.isDeepLearning);
            Assert.Equal("0", data.authentication);
        }

        [Fact]
        public void AFileThatCannotBeOpenedGivesTheMessageAndAnEmptyWindow()
        {
            string folder = Driver.NewFolder();
            string message = null, text = null;
            // yok.rtf doesn't exist in the new folder, so LoadFile throws inside Form1_Load.
            Driver.RunMain(folder, new[] { Path.Combine(folder, "yok.rtf") }, form =>
            {
                // The load failure's box comes first; Form1 is passed over until that box is
                // closed, then the second step reads the empty box.
                if (form is Form1)
                {
                    return false;
                }
                message = form.Text;
                form.Close();
                return true;
            }, form =>
            {
                text = form.Controls.OfType<RichTextBox>().Single().Text;
                form.Close();
                return true;
            });
            Assert.Equal("Hata", message);
            Assert.Equal("", text);
        }
    }
}
