/*
 * Tests the overlay end to end: xdotool moves the real pointer and presses real keys on the X
 * display, and screen captures show what the overlay drew. Each test starts from the defaults that
 * Ui.Fresh restores, with the focus position at (100, 100) and the pointer at (100, 600). So the
 * tracker line runs straight down x = 100, and the distance is 500. LineShows samples the middle
 * pixel of that line, and WaitForLine polls it, because the overlay repaints on its own timer and
 * X input arrives asynchronously.
 */
using Xunit;

namespace MouseTrackerOverlay.Tests
{
    /// <summary>
    /// The overlay's jobs, driven through the X display as a user's mouse and keyboard do: the
    /// tracker line, the distance text, the global hotkey, hotkey entry and the focus pick.
    /// </summary>
    [Collection("Program")]
    public class OverlayTests
    {
        public OverlayTests()
        {
            Ui.Fresh();
            Ui.Do(() => Program.odCurrent.lp.focusPosition = new Point(100, 100));
            Ui.Xdotool("mousemove 100 600");
        }

        /// <summary>
        /// Refresh paints at once, so the capture sees where the pointer is now instead of waiting
        /// for a timer tick. The red colour and the single pixel at x = 100 rely on the default
        /// pen, which RulesTests expects to be red and 5 wide.
        /// </summary>
        private static bool LineShows()
        {
            // The middle of the line from (100, 100) to the pointer at (100, 600)
            Ui.Do(() => Program.of.Refresh());
            using Bitmap pixel = Ui.Capture(new Rectangle(100, 350, 1, 1));
            return pixel.GetPixel(0, 0).ToArgb() == Color.Red.ToArgb();
        }

        private static void WaitForLine(bool shows)
        {
            // Polls up to 100 times at 50 ms, about five seconds. The final assertion fails with
            // the expected state if the line never changed.
            for (int i = 0; i < 100 && LineShows() != shows; i++)
                Thread.Sleep(50);
            Assert.Equal(shows, LineShows());
        }

        private static void EnterHotkey(params string[] keys)
        {
            Ui.ClickOn(Ui.Find<TextBox>("HotkeyCustomizerTextBox"));
            Ui.WaitFor(() => Program.sf.isInputtingHotkey);
            foreach (string key in keys)
            {
                Ui.Xdotool("keydown " + key);
                // Each key goes down alone and is held for 100 ms, several 15 ms timer ticks, so
                // the keys are collected one at a time in the given order.
                Thread.Sleep(100);
            }
            Ui.Xdotool("keyup " + string.Join(" keyup ", keys));
            Ui.WaitFor(() => !Program.sf.isInputtingHotkey);
            // The click left the pointer on the box, so it goes back to (100, 600), where
            // WaitForLine looks for the line.
            Ui.Xdotool("mousemove 100 600");
        }

        [Fact]
        public void LineRunsFromTheFocusPositionToThePointer()
        {
            Assert.Equal(SystemInformation.VirtualScreen, Ui.Get(() => Program.of.Bounds));
            WaitForLine(true);

            // With the pointer at (600, 100) the line runs along y = 100, so the sampled pixel at
            // (100, 350) is off it.
            Ui.Xdotool("mousemove 600 100");
            WaitForLine(false);
        }

        [Fact]
        public void DistanceShowsBesideThePointer()
        {
            Ui.Do(() => Program.odCurrent.tp.dtBackgroundBrush = new SolidBrush(Color.Blue));
            WaitForLine(true);

            // The pointer is 500 pixels from the focus position
            using Font font = new Font("Arial", 24);
            // Drawn away from the line on the overlay, so the screen renders both texts alike
            using Bitmap expected = Ui.Get(() =>
            {
                using Graphics overlay = Program.of.CreateGraphics();
                // The reference uses the default text settings, Arial 24 in lime, with the same
                // blue box, placed at (700, 100) well clear of the vertical line.
                Rectangle area = new Rectangle(new Point(700, 100), Size.Ceiling(overlay.MeasureString("500", font)));
                overlay.FillRectangle(Brushes.Blue, area);
                overlay.DrawString("500", font, Brushes.Lime, area.Location);
                return Ui.Capture(area);
            });
            Size size = expected.Size;
            using Bitmap shown = Ui.Capture(new Rectangle(new Point(120, 620), size));
            // The last column and row are left out because the overlay fills the fractional
            // measured size while the reference box rounds it up, so pixels on that edge can
            // differ.
            for (int x = 0; x < size.Width - 1; x++)
                for (int y = 0; y < size.Height - 1; y++)
                    Assert.Equal(expected.GetPixel(x, y).ToArgb(), shown.GetPixel(x, y).ToArgb());

            Ui.Do(() => Ui.Find<CheckBox>("ShowTextCheckBox").Checked = false);
            Ui.Do(() => Program.of.Refresh());
            using Bitmap hidden = Ui.Capture(new Rectangle(120, 620, 1, 1));
            Assert.NotEqual(Color.Blue.ToArgb(), hidden.GetPixel(0, 0).ToArgb());
        }

        [Fact]
        public void DefaultHotkeyTurnsTheTrackerOffAndOn()
        {
            // The default hotkey is Left Control alone. Holding it for 0.2 s spans several ticks,
            // and each press toggles once, on the tick where it is first seen held.
            WaitForLine(true);
            Ui.Xdotool("keydown Control_L sleep 0.2 keyup Control_L");
            WaitForLine(false);
            Ui.Xdotool("keydown Control_L sleep 0.2 keyup Control_L");
            WaitForLine(true);
        }

        [Fact]
        public void EnteredKeysBecomeTheHotkey()
        {
            TextBox box = Ui.Find<TextBox>("HotkeyCustomizerTextBox");
            Ui.ClickOn(box);
            Ui.WaitFor(() => box.Text == "Input New Hotkey");
            Ui.Xdotool("keydown a");
            Ui.WaitFor(() => box.Text == "A");
            // A second click during entry is ignored
            Ui.ClickOn(box, "click 1 sleep 0.2");
            // The click's own mouse button is not collected because InputHotkey starts at code 7.
            // The 0.2 s wait gives the click time to be handled.
            Assert.Equal("A", Ui.Get(() => box.Text));
            Ui.Xdotool("keydown b");
            Ui.WaitFor(() => box.Text == "A + B");
            Ui.Xdotool("keyup a keyup b mousemove 100 600");
            Ui.WaitFor(() => !Program.sf.isInputtingHotkey);

            Assert.Equal(new HashSet<int> { 65, 66 }, Program.odCurrent.hkp.hotkeySet);
            Assert.Equal("A + B", Ui.Get(() => box.Text));
            Assert.True(Ui.Get(() => Ui.Find<Button>("SaveButton").Enabled));

            // The new hotkey toggles the tracker instead of the old one
            Ui.Xdotool("keydown Control_L sleep 0.2 keyup Control_L");
            WaitForLine(true);
            // Holding both keys together makes one rising edge, so the tracker toggles once.
            Ui.Xdotool("keydown a keydown b sleep 0.2 keyup a keyup b");
            WaitForLine(false);
            Ui.Xdotool("keydown a keydown b sleep 0.2 keyup a keyup b");
            WaitForLine(true);

            // A hotkey reset shows the restored key, not the entered text
            Ui.Do(() => Ui.Find<Button>("ResetHotkeyButton").PerformClick());
            Assert.Equal("LControlKey", Ui.Get(() => box.Text));
        }

        [Fact]
        public void EntryKeepsThreeSidedKeys()
        {
            // Left Shift is kept as 160, not as the generic Shift 16, and a fourth key is left out
            EnterHotkey("Shift_L", "a", "b", "c");

            // Shift_L arrives as 160 because codes 16 to 18 are skipped. c comes fourth, after
            // three keys are already collected.
            Assert.Equal(new HashSet<int> { 160, 65, 66 }, Program.odCurrent.hkp.hotkeySet);
            Assert.Equal("LShiftKey + A + B", Ui.Get(() => Ui.Find<TextBox>("HotkeyCustomizerTextBox").Text));
        }

        [Fact]
        public void HotkeyDoesNotToggleDuringEntry()
        {
            WaitForLine(true);
            // Left Control is also the default hotkey. During entry the timer runs InputHotkey
            // instead of CheckHotkey, so pressing it leaves the line on.
            EnterHotkey("Control_L");

            Assert.Equal(new HashSet<int> { 162 }, Program.odCurrent.hkp.hotkeySet);
            WaitForLine(true);
        }

        [Fact]
        public void ClickPicksTheFocusPosition()
        {
            // Hiding the text first lets the test see that the pick turns the text on and that the
            // click restores the earlier choice.
            Ui.Do(() => Ui.Find<CheckBox>("ShowTextCheckBox").Checked = false);
            Ui.ClickOn(Ui.Find<Button>("FocusPositionButton"));
            Ui.WaitFor(() => !Program.sf.IsFocusButtonEnabled());
            Assert.True(Program.odCurrent.tp.showText);
            Assert.Equal(Color.Black, Ui.Get(() => Program.of.BackColor));

            Ui.Xdotool("mousemove 200 150 click 1");
            Ui.WaitFor(() => Program.sf.IsFocusButtonEnabled());

            Assert.Equal(new Point(200, 150), Program.odCurrent.lp.focusPosition);
            // OnMouseClick restored wasTextShowing and the transparent background, and the moved
            // focus position turns Save on.
            Assert.False(Program.odCurrent.tp.showText);
            Assert.NotEqual(Color.Black, Ui.Get(() => Program.of.BackColor));
            Assert.True(Ui.Get(() => Ui.Find<Button>("SaveButton").Enabled));
        }
    }
}
