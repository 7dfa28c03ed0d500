/*
 * Tests run one at a time because each run changes the process working directory, the static
 * settings and files in AppFolder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EditorApp.Tests
{
    // Runs Program.Main on its own thread with the given folder as the working directory and,
    // from its message loops, hands the newest visible form to each step in turn until that step
    // returns true. Main reads settings.txt and data.sqlite.en from AppFolder, which is emptied
    // of them after each run.
    static class Driver
    {
        public static readonly Type Program = typeof(CV.data).Assembly.GetType("CV.Program");
        public static readonly string AppFolder = AppDomain.CurrentDomain.BaseDirectory;

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "editorapp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static void RunMain(string folder, string[] args, params Func<Form, bool>[] steps)
        {
            // Rerunning the static initializer puts every data field back to its default, so
            // values one run assigned don't leak into the next.
            typeof(CV.data).TypeInitializer.Invoke(null, null);
            Directory.SetCurrentDirectory(folder);
            MethodInfo main = Program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            int step = 0;
            // pending keeps ticks from queuing a second step before the first has run.
            bool pending = false;
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    // Newest visible form, so a message box or dialog opened over another form is
                    // the one handed to the step.
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                    if (top != null && step < steps.Length && !pending)
                    {
                        pending = true;
                        // BeginInvoke runs the step from the form's message queue rather than
                        // inside the tick; a step returning false is retried on a later tick.
                        top.BeginInvoke(new Action(() =>
                        {
                            pending = false;
                            if (steps[step](top))
                            {
                                step++;
                            }
                        }));
                    }
                };
                timer.Start();
                try
                {
                    main.Invoke(null, new object[] { args });
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                timer.Dispose();
            });
            thread.IsBackground = true;
            // WinForms needs a single-threaded apartment for its forms and message loop.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Cleanup comes before the asserts so files are removed even when a run fails or times
            // out after 30 s.
            bool ended = thread.Join(30000);
            File.Delete(Path.Combine(AppFolder, "settings.txt"));
            File.Delete(Path.Combine(AppFolder, "data.sqlite.en"));
            Assert.True(ended, "Main did not end; steps done: " + step);
            Assert.Null(error);
            Assert.Equal(steps.Length, step);
        }
    }
}
