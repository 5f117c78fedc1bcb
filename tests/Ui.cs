using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MouseTrackerOverlay.Tests
{
    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<Ui> { }

    /// <summary>
    /// Runs Program.Main, as a start from the command line does, on one STA thread for the whole
    /// test run, in a working folder of its own, and hands the tests' work to that thread. After
    /// Exit has closed the forms, the next start makes new ones.
    /// </summary>
    public class Ui
    {
        private static readonly AutoResetEvent startRequested = new(false);
        private static readonly ManualResetEventSlim programReady = new(false);
        private static volatile bool mainEnded;
        private static volatile bool mainShown;
        private static Exception? mainError;

        public Ui()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.SetCurrentDirectory(Directory.CreateDirectory(folder).FullName);
            Thread thread = new Thread(RunMain) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Program's forms and mutex belong to the thread that first touches Program
            programReady.Wait();
            Assert.Null(Start());
        }

        private static void RunMain()
        {
            MethodInfo main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)!;
            RuntimeHelpers.RunClassConstructor(typeof(Program).TypeHandle);
            programReady.Set();
            while (true)
            {
                startRequested.WaitOne();
                if (Program.sf.IsDisposed)
                {
                    Program.of = new OverlayForm();
                    Program.sf = new SettingsForm();
                }
                // Shown follows OnLoad, which brings the controls up to date
                Program.sf.Shown += (sender, e) => mainShown = true;
                try { main.Invoke(null, null); mainError = null; }
                catch (TargetInvocationException e) { mainError = e.InnerException; }
                mainEnded = true;
            }
        }

        /// <summary>
        /// Starts Main and waits until the settings window is up or Main has ended; gives Main's
        /// error.
        /// </summary>
        public static Exception? Start()
        {
            mainEnded = mainShown = false;
            startRequested.Set();
            WaitFor(() => mainEnded || mainShown, false);
            return mainEnded ? mainError : null;
        }

        /// <summary>
        /// Presses Exit App and waits until Main has returned.
        /// </summary>
        public static void Exit()
        {
            Do(() => Find<Button>("ExitButton").PerformClick());
            WaitFor(() => mainEnded, false);
        }

        /// <summary>
        /// Starts the program if it is not running and brings back the defaults without a save,
        /// with no hotkey entry or focus pick under way.
        /// </summary>
        public static void Fresh()
        {
            if (mainEnded)
                Assert.Null(Start());
            Do(() =>
            {
                Program.sf.isInputtingHotkey = false;
                Program.sf.SetFocusButtonState(true);
                Call("ResetFullButton_Click");
            });
        }

        public static void Do(Action action) { Program.sf.Invoke(action); }

        public static T Get<T>(Func<T> func) { return (T)Program.sf.Invoke(func); }

        public static T Find<T>(string name) where T : Control { return (T)Program.sf.Controls.Find(name, true)[0]; }

        /// <summary>
        /// A private member of the settings window, such as a dialog or a tray menu item.
        /// </summary>
        public static T Field<T>(string name)
        {
            return (T)typeof(SettingsForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(Program.sf);
        }

        /// <summary>
        /// Runs one of the settings window's private event handlers on its thread.
        /// </summary>
        public static void Call(string handler)
        {
            typeof(SettingsForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)!
                .Invoke(Program.sf, new object?[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Waits up to five seconds for the condition, read on the settings window's thread.
        /// </summary>
        public static void WaitFor(Func<bool> condition, bool onUiThread = true)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!(onUiThread ? Get(condition) : condition()))
            {
                Assert.True(watch.ElapsedMilliseconds < 5000, "timed out");
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Drives the X display that the program reads, as a user's keyboard and mouse do.
        /// </summary>
        public static void Xdotool(string arguments)
        {
            using Process xdotool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false })!;
            xdotool.WaitForExit();
        }

        /// <summary>
        /// Moves the pointer onto the middle of the control, then clicks there unless told
        /// otherwise.
        /// </summary>
        public static void ClickOn(Control control, string then = "click 1")
        {
            Rectangle r = Get(() => control.RectangleToScreen(control.ClientRectangle));
            Xdotool($"mousemove {r.X + r.Width / 2} {r.Y + r.Height / 2} {then}");
        }

        /// <summary>
        /// What the screen shows in this rectangle.
        /// </summary>
        public static Bitmap Capture(Rectangle area)
        {
            Bitmap bitmap = new Bitmap(area.Width, area.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
                g.CopyFromScreen(area.Location, Point.Empty, area.Size);
            return bitmap;
        }
    }
}
