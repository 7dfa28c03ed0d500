/*
 * Starts the Windows Forms application. It sets a Turkish culture, takes an optional file path
 * argument and copies key:value lines from settings.txt into static fields on data. When the
 * settings ask for it, it starts a helper server process on a background thread that appends the
 * server's output to a temp log. It then applies the DevExpress skin and runs either a login form
 * or Form1. Settings must be loaded before the skin call and the form run, because both read
 * values from data.
 */
using DevExpress.UserSkins;
using DevExpress.Skins;
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Management;

namespace CV
{
    static class Program
    {
        /// <summary>
        /// Appends one line to the named file in the user's temp folder, creating the file if
        /// needed. It returns false instead of throwing on any IO failure, so a logging error never
        /// interrupts the caller.
        /// </summary>
        public static bool WriteLog(string strFileName, string strMessage)
        {
            try
            {
                FileStream fs = new FileStream(String.Format("{0}\\{1}", System.IO.Path.GetTempPath(), strFileName), FileMode.Append, FileAccess.Write);
                StreamWriter streamWriter = new StreamWriter(fs);
                streamWriter.WriteLine(strMessage);
                streamWriter.Close();
                fs.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Starts the server executable hidden, with its standard output redirected, and copies
        /// each printed line into log.txt in the temp folder. It returns only when the server
        /// closes its output.
        /// </summary>
        public static void DoWork()
        {
            try
            {
                // The executable is looked up under the application folder. If it is absent,
                // nothing happens and no error is shown.
                string dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\');
                ProcessStartInfo start = new ProcessStartInfo();
                dir += "\\dilekceServer\\dilekceServer.exe";
                if (File.Exists(dir))
                {
                    start.FileName = dir;
                    start.RedirectStandardOutput = true;
                    // Redirecting standard output requires UseShellExecute to be false; otherwise
                    // Start throws.
                    start.UseShellExecute = false;
                    start.CreateNoWindow = true;
                    Process cli = new Process();
                    cli.StartInfo = start;
                    cli.Start();
                    // ReadLine blocks while the server is silent, so this loop holds the thread
                    // until the server exits or closes its output.
                    while (!cli.StandardOutput.EndOfStream)
                    {
                        string line = cli.StandardOutput.ReadLine();
                        Program.WriteLog("log.txt", line);
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // Mono aborts this background thread when the program exits; that is no error.
            }
            catch (Exception ex)
            {
                // Other failures, such as the executable failing to start, are shown in a message
                // box titled "Hata".
                MessageBox.Show(ex.ToString(), "Hata");
            }
        }

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Both the formatting culture and the UI culture are Turkish, so culture-dependent
            // formatting and parsing on this thread follow tr-TR rules.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("tr-TR");
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("tr-TR");

            try
            {
                // Only exactly one argument is taken as the file name. With zero or several
                // arguments, data.fileName keeps its previous value.
                if (args.Length == 1)
                {
                    data.fileName = args[0];
                }
            }
            catch
            {
            }

            // These locals are only written into data when a matching settings line is found. A
            // missing key leaves data's own initial value in place, not these defaults.
            string format = "dd/MM/yyyyy";
            string theme = "DevExpress Style";
            string history = "yes";
            string replace = "..";
            string title = "Dilekçe";
            string logo = "";
            string isDeepLearning = "no";

            //load from settings file
            try
            {
                // settings.txt is read from the application folder. If the file is missing or
                // unreadable, the outer catch keeps every default above and the helper service is
                // never started.
                string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.txt"));
                for (int i = 0; i < lines.Length; i++)
                {
                    // A key may appear anywhere in the line, and the first matching branch in this
                    // order wins. The value is everything after the first colon, untrimmed, so
                    // "theme: Office" yields " Office" with a leading space.
                    if (lines[i].IndexOf("format:") > -1)
                    {
                        int indx = lines[i].IndexOf(":");
                        format = lines[i].Substring(indx + 1, lines[i].Length - indx - 1);
                        data.format = format;
                    }
                    else if (lines[i].IndexOf("theme:") > -1)
                    {
                        int indx = lines[i].IndexOf(":");
                        theme = lines[i].Substring(indx + 1, lines[i].Length - indx - 1);
                        data.theme = theme;

                    }
                    else if (lines[i].IndexOf("history:") > -1)
                    {
                        int indx = lines[i].IndexOf(":");
                        history = lines[i].Substring(indx + 1, lines[i].Length - indx - 1);
                        data.history = history;
                    }
                    else if (lines[i].IndexOf("replace:") > -1)
                    {
                        int indx = lines[i].IndexOf(":");
                        replace = lines[i].Substring(indx + 1, lines[i].Length - indx - 1);
                        data.replace = replace;
                    }
                    else if (lines[i].IndexOf("title:") > -1)
                    {
                        int indx = lines[i].IndexOf(":");
                        title = lines[i].Substring(indx + 1, lines[i].Length - indx - 1);
                        data.title = title;
                    }
                    else if (lines[i].IndexOf("logo:") > -1)
                    {
                        int indx = lines[i].IndexOf(":");
                        logo = lines[i].Substring(indx + 1, lines[i].Length - indx - 1);
                        data.logo = logo;
                    }
                    else if (lines[i].IndexOf("deeplearning:") > -1)
                    {
                        int indx = lines[i].IndexOf(":");
                        isDeepLearning = lines[i].Substring(indx + 1, lines[i].Length - indx - 1);
                        data.isDeepLearning = isDeepLearning;
                    }
                }


                //deep learning servisi varsa ac:
                try
                {
                    // The comparison is exact and case-sensitive on the untrimmed value, so
                    // "deeplearning: yes" with a space does not start the server.
                    if (data.isDeepLearning == "yes")
                    {
                        // The server is launched only when no process with this name is already
                        // running, so a second application instance does not start a second
                        // server.
                        Process[] processlist = Process.GetProcessesByName("dilekceServer");
                        if (processlist.Length == 0)
                        {
                            // Runs on a background thread because DoWork blocks reading the
                            // server's output until the stream ends, so it must not keep the
                            // process alive after the last form closes.
                            Thread t = new Thread(new ThreadStart(DoWork));
                            t.IsBackground = true;
                            t.Start();
                        }
                    }
                }
                catch
                {

                }
            }
            catch 
            {
            }



            // The bonus skins are registered before SetSkinStyle, so the theme setting can name
            // one of them.
            DevExpress.UserSkins.BonusSkins.Register();
            DevExpress.Skins.SkinManager.EnableFormSkins();
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(data.theme);

            try
            {
                // The existence of this file in the application folder alone decides whether the
                // login screen is shown.
                string authSQLite=Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.sqlite.en");
                if (File.Exists(authSQLite))
                {
                    // The flag is set before Run, so the catch below can tell which form failed.
                    data.authentication ="1";
                    Application.Run(new logincs());
                }
                else
                {
                    Application.Run(new Form1());
                }
            }
            catch (Exception ex)
            {
                // If the login path threw, the error is shown and Main ends. If Form1 threw, Form1
                // is run once more, and a second exception is not caught here.
                if (data.authentication == "1")
                {
                    MessageBox.Show(ex.Message, "Hata");
                }
                else
                {
                    Application.Run(new Form1());
                }
            }
        }
    }
}
