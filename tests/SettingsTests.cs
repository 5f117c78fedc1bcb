/*
 * Tests the settings window end to end. Each test starts from Ui.Fresh's defaults with no save and
 * works the controls by name, or through the window's private dialogs and handlers. It then reads
 * back Program's overlay data: odCurrent for what is in use and odLastSaved for what was saved.
 * Save-file tests write or read Program.userSaveFile in the working folder that Ui made, then
 * restart Main with Ui.Exit and Ui.Start to check what loading gives. Dialogs are answered from
 * the test thread while the window's thread waits inside them.
 */
using Xunit;

namespace MouseTrackerOverlay.Tests
{
    /// <summary>
    /// The settings window's jobs, through its controls as Program joins them: start and exit,
    /// save, the text and line settings, the resets, the usage tips, and the tray.
    /// </summary>
    [Collection("Program")]
    public class SettingsTests
    {
        public SettingsTests() { Ui.Fresh(); }

        /// <summary>
        /// Reads the state on the window's thread. It is also passed as a predicate, where
        /// DoesNotContain holds only if none of the named buttons is on.
        /// </summary>
        private static bool IsEnabled(string button) { return Ui.Get(() => Ui.Find<Button>(button).Enabled); }

        private static string Tip() { return Ui.Get(() => Ui.Find<Label>("UsageTipLabel").Text); }

        private static void SetWidth(int width) { Ui.Do(() => Ui.Find<NumericUpDown>("LineWidthSelectorBox").Value = width); }

        /// <summary>
        /// Flattens every field the save file holds into one string, so a whole OverlayData
        /// compares in one assertion. The hotkey codes come in the set's own order.
        /// </summary>
        private static string Values(OverlayData od)
        {
            return $"{od.tp.dtFontName} {od.tp.dtFontSize} {od.tp.dtFontStyle} {od.tp.dtFontColor.ToArgb()} {od.tp.dtBackgroundColor.ToArgb()} {od.tp.showText} " +
                   $"{od.lp.lineWidth} {od.lp.lineColor.ToArgb()} {string.Join(",", od.hkp.hotkeySet)} {od.lp.focusPosition}";
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            // Returns every control below the parent at any depth, each one listed before its
            // children.
            return parent.Controls.Cast<Control>().SelectMany(c => AllControls(c).Prepend(c));
        }

        /// <summary>
        /// Presses the button that opens a dialog and answers the dialog with its OK or Cancel.
        /// </summary>
        private static void Answer(string button, string answer)
        {
            Button opener = Ui.Find<Button>(button);
            // Uses BeginInvoke because the click opens a modal dialog that keeps the window's
            // thread busy until it is answered, so a plain Invoke would never return.
            IAsyncResult pressed = Program.sf.BeginInvoke(new Action(() => opener.PerformClick()));
            Form? dialog = null;
            // The open dialog is the first visible modal form. The polling runs on the test
            // thread.
            Ui.WaitFor(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible)) != null, false);
            // The dialog's nested message loop runs this Invoke, which presses the button whose
            // text matches.
            Ui.Do(() => AllControls(dialog!).OfType<Button>().First(b => b.Text == answer).PerformClick());
            // Returns once the button's handler has ended
            Program.sf.EndInvoke(pressed);
        }

        [Fact]
        public void StartLoadsTheSaveFileAndExitEnds()
        {
            // The line holds eleven fields split by "**": font name, size, style, text colour,
            // background colour, show text, line width, line colour, hotkey codes joined by " + ",
            // then focus X and Y.
            File.WriteAllText(Program.userSaveFile, "Courier New**18**Bold, Italic**Color [A=255, R=0, G=0, B=255]**Color [A=255, R=255, G=255, B=0]**False**12**Color [A=255, R=0, G=128, B=0]**65 + 162**300**400\r\n");
            // Read before Exit so that the icon can still be checked once the window is gone.
            NotifyIcon trayIcon = Ui.Field<NotifyIcon>("TrayIcon");
            Ui.Exit();
            Assert.False(trayIcon.Visible);

            // Null means the window came up without an error. Both the current and the last saved
            // data hold the file's values.
            Assert.Null(Ui.Start());
            foreach (OverlayData od in new[] { Program.odCurrent, Program.odLastSaved! })
            {
                Assert.Equal(("Courier New", 18, FontStyle.Bold | FontStyle.Italic), (od.tp.dtFontName, od.tp.dtFontSize, od.tp.dtFontStyle));
                Assert.Equal((Color.Blue.ToArgb(), Color.Yellow.ToArgb(), false), (od.tp.dtFontColor.ToArgb(), od.tp.dtBackgroundColor.ToArgb(), od.tp.showText));
                Assert.Equal((12, Color.Green.ToArgb(), new Point(300, 400)), (od.lp.lineWidth, od.lp.lineColor.ToArgb(), od.lp.focusPosition));
                Assert.Equal(new HashSet<int> { 65, 162 }, od.hkp.hotkeySet);
            }
            Assert.Equal(12, Ui.Get(() => Ui.Find<NumericUpDown>("LineWidthSelectorBox").Value));
            Assert.False(Ui.Get(() => Ui.Find<CheckBox>("ShowTextCheckBox").Checked));
            // The box lists the codes in the file's order, 65 then 162.
            Assert.Equal("A + LControlKey", Ui.Get(() => Ui.Find<TextBox>("HotkeyCustomizerTextBox").Text));
            // Nothing differs from what was loaded, so Save stays off.
            Assert.False(IsEnabled("SaveButton"));

            // A file of ten fields ends startup with an error
            File.WriteAllText(Program.userSaveFile, "Arial**24**Regular**Color [A=255, R=0, G=255, B=0]**Color [A=255, R=0, G=0, B=0]**True**5**Color [A=255, R=255, G=0, B=0]**162**0");
            Ui.Exit();
            // Main ended before the window was shown, so Start returns its error.
            Assert.IsType<IndexOutOfRangeException>(Ui.Start());

            File.Delete(Program.userSaveFile);
            // With no file, startup uses the defaults and leaves the program running for the next
            // test.
            Assert.Null(Ui.Start());
        }

        [Fact]
        public void SaveWritesOneLineThatStartReadsBack()
        {
            Assert.False(IsEnabled("SaveButton"));
            Ui.Do(() =>
            {
                Program.odCurrent.tp.dtFontStyle = FontStyle.Bold | FontStyle.Italic;
                // These are set directly on the data. The width change, made through its control,
                // then turns Save on.
                Program.odCurrent.hkp.hotkeySet = new HashSet<int> { 162, 65 };
            });
            SetWidth(9);
            Assert.True(IsEnabled("SaveButton"));

            Ui.ClickOn(Ui.Find<Button>("SaveButton"));
            Ui.WaitFor(() => !Ui.Find<Button>("SaveButton").Enabled);
            // The untouched fields keep their defaults, and the hotkey codes are written in the
            // set's order. TrimEnd drops any line ending after the line.
            Assert.Equal("Arial**24**Bold, Italic**Color [A=255, R=0, G=255, B=0]**Color [A=255, R=0, G=0, B=0]**True**9**Color [A=255, R=255, G=0, B=0]**162 + 65**0**0",
                         File.ReadAllText(Program.userSaveFile).TrimEnd());

            string saved = Values(Program.odCurrent);
            Ui.Exit();
            // After a restart the loaded values match the saved ones field for field, in both the
            // current and the last saved data.
            Assert.Null(Ui.Start());
            Assert.Equal(saved, Values(Program.odCurrent));
            Assert.Equal(saved, Values(Program.odLastSaved!));
            Assert.False(IsEnabled("SaveButton"));
        }

        [Fact]
        public void TextSettingsChangeTheTextAndTheWindow()
        {
            string[] textButtons = { "FontButton", "ColorTextButton", "ColorBackgroundButton" };
            // Turning the text off disables the three text buttons and, being a change, turns Save
            // on.
            Ui.ClickOn(Ui.Find<CheckBox>("ShowTextCheckBox"));
            Ui.WaitFor(() => !Program.odCurrent.tp.showText);
            Assert.DoesNotContain(textButtons, IsEnabled);
            Assert.True(IsEnabled("SaveButton"));
            Ui.ClickOn(Ui.Find<CheckBox>("ShowTextCheckBox"));
            Ui.WaitFor(() => Program.odCurrent.tp.showText);
            Assert.All(textButtons, b => Assert.True(IsEnabled(b)));

            Font picked = new Font(FontFamily.GenericSerif, 16F, FontStyle.Bold | FontStyle.Italic);
            // Presetting the dialog's font makes OK return that font.
            Ui.Do(() => Ui.Field<FontDialog>("FontDialog").Font = picked);
            Answer("FontButton", "OK");
            // A dialog turns the focus button off with the window, but that is no focus pick
            Assert.DoesNotContain("Focus Position", Tip());
            Assert.Equal((picked.Name, 16, picked.Style), (Program.odCurrent.tp.dtFontName, Program.odCurrent.tp.dtFontSize, Program.odCurrent.tp.dtFontStyle));

            Ui.Do(() => Ui.Field<ColorDialog>("TextColorDialog").Color = Color.Blue);
            Answer("ColorTextButton", "OK");
            Ui.Do(() => Ui.Field<ColorDialog>("BackgroundColorDialog").Color = Color.Yellow);
            Answer("ColorBackgroundButton", "OK");
            Assert.Equal(Color.Yellow.ToArgb(), Program.odCurrent.tp.dtBackgroundColor.ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), Program.odCurrent.tp.dtFontColor.ToArgb());
            // Each colour change also rebuilds its brush, and the tip label takes on the text and
            // background colours.
            Assert.Equal(Color.Blue.ToArgb(), ((SolidBrush)Program.odCurrent.tp.dtFontBrush).Color.ToArgb());
            Assert.Equal(Color.Yellow.ToArgb(), ((SolidBrush)Program.odCurrent.tp.dtBackgroundBrush).Color.ToArgb());
            Label tip = Ui.Find<Label>("UsageTipLabel");
            Assert.Equal((Color.Blue.ToArgb(), Color.Yellow.ToArgb()), Ui.Get(() => (tip.ForeColor.ToArgb(), tip.BackColor.ToArgb())));

            // Cancel changes nothing
            Ui.Do(() => Ui.Field<ColorDialog>("TextColorDialog").Color = Color.Red);
            Answer("ColorTextButton", "Cancel");
            Assert.Equal(Color.Blue.ToArgb(), Program.odCurrent.tp.dtFontColor.ToArgb());
        }

        [Fact]
        public void LineSettingsChangeThePen()
        {
            SetWidth(12);
            Ui.Do(() => Ui.Field<ColorDialog>("LineColorDialog").Color = Color.Green);
            Answer("LineColorButton", "OK");

            // Both settings reach the overlay through linePen, the pen OnPaint draws with.
            Assert.Equal(Color.Green.ToArgb(), Program.odCurrent.lp.lineColor.ToArgb());
            Assert.Equal(12, Program.odCurrent.lp.lineWidth);
            Assert.Equal(12, Program.odCurrent.lp.linePen.Width);
            Assert.Equal(Color.Green.ToArgb(), Program.odCurrent.lp.linePen.Color.ToArgb());
        }

        [Fact]
        public void ResetsRestoreTheirGroups()
        {
            string[] resets = { "ResetTextButton", "ResetLineButton", "ResetHotkeyButton", "ResetFullButton" };
            // With no save and nothing changed from the defaults, every reset is off.
            Assert.DoesNotContain(resets, IsEnabled);

            // Without a save a group reset brings back the defaults
            SetWidth(20);
            Assert.True(IsEnabled("ResetLineButton") && IsEnabled("ResetFullButton"));
            Ui.ClickOn(Ui.Find<Button>("ResetLineButton"));
            Ui.WaitFor(() => Program.odCurrent.lp.lineWidth == 5);
            Assert.DoesNotContain(resets, IsEnabled);

            // With a save it brings back the saved group and leaves the others
            SetWidth(20);
            Ui.Do(() => Ui.Find<Button>("SaveButton").PerformClick());
            // Once a save exists, the full reset stays on even with nothing changed.
            Assert.True(IsEnabled("ResetFullButton"));
            SetWidth(30);
            Ui.Do(() =>
            {
                Program.odCurrent.hkp.hotkeySet = new HashSet<int> { 65 };
                Ui.Find<CheckBox>("ShowTextCheckBox").Checked = false;
                // The hotkey was set on the data directly, so the enable check is run by hand.
                Program.sf.CompleteEnableChecker();
            });
            Assert.True(IsEnabled("ResetTextButton") && IsEnabled("ResetHotkeyButton"));
            Ui.Do(() => Ui.Find<Button>("ResetLineButton").PerformClick());
            // Only the line group went back, to its saved width of 20.
            Assert.Equal("20 65 False", $"{Program.odCurrent.lp.lineWidth} {string.Join(",", Program.odCurrent.hkp.hotkeySet)} {Program.odCurrent.tp.showText}");
            Ui.Do(() => Ui.Find<Button>("ResetHotkeyButton").PerformClick());
            Ui.Do(() => Ui.Find<Button>("ResetTextButton").PerformClick());
            Assert.Equal("20 162 True", $"{Program.odCurrent.lp.lineWidth} {string.Join(",", Program.odCurrent.hkp.hotkeySet)} {Program.odCurrent.tp.showText}");
            Assert.Equal("LControlKey", Ui.Get(() => Ui.Find<TextBox>("HotkeyCustomizerTextBox").Text));
            // The other groups now match the save, which still exists, so only the full reset
            // stays on.
            Assert.Equal(new[] { "ResetFullButton" }, resets.Where(IsEnabled));

            // Reset deletes the save and brings back every default
            Ui.Do(() => Ui.Find<Button>("ResetFullButton").PerformClick());
            Assert.False(File.Exists(Program.userSaveFile));
            Assert.Null(Program.odLastSaved);
            Assert.Equal(5, Program.odCurrent.lp.lineWidth);
            Assert.DoesNotContain(resets, IsEnabled);
        }

        [Fact]
        public void HoveringShowsTheControlsTip()
        {
            Ui.Xdotool("mousemove 5 5");
            // Moving to (5, 5) brings back the default tip.
            Ui.WaitFor(() => Tip().StartsWith("Mouse Tracker Overlay - V0.1"));
            string defaultTip = Tip();

            // An empty follow-up only moves the pointer onto the button, without clicking.
            Ui.ClickOn(Ui.Find<Button>("FontButton"), "");
            Ui.WaitFor(() => Tip().StartsWith("Customize the (Font"));
            Ui.Xdotool("mousemove 5 5");
            Ui.WaitFor(() => Tip() == defaultTip);

            // Exit's tip reminds of saving only while Save is on
            Ui.ClickOn(Ui.Find<Button>("ExitButton"), "");
            Ui.WaitFor(() => Tip() == "Completely shutdown the app");
            // Moving off the button first lets the next visit show the tip again.
            Ui.Xdotool("mousemove 5 5");
            // A width change turns Save on, so Exit's tip gains the reminder.
            SetWidth(6);
            Ui.ClickOn(Ui.Find<Button>("ExitButton"), "");
            Ui.WaitFor(() => Tip().EndsWith("Remember to save"));

            // The width box's tip comes from mouse moves over it
            Ui.ClickOn(Ui.Find<NumericUpDown>("LineWidthSelectorBox"), "mousemove_relative 1 1");
            Ui.WaitFor(() => Tip().StartsWith("Adjust the width"));
        }

        [Fact]
        public void MinimizeHidesToTheTray()
        {
            Ui.ClickOn(Ui.Find<Button>("MinimizeButton"));
            // The window is hidden, not just minimised.
            Ui.WaitFor(() => !Program.sf.Visible);
            // The tray menu's Settings item brings the window back, visible and in its normal
            // state.
            Ui.Do(() => Ui.Field<ToolStripMenuItem>("Settings").PerformClick());
            Assert.Equal((true, FormWindowState.Normal), Ui.Get(() => (Program.sf.Visible, Program.sf.WindowState)));

            Ui.ClickOn(Ui.Find<Button>("MinimizeButton"));
            Ui.WaitFor(() => !Program.sf.Visible);
            // The tray icon's double-click handler runs directly on the window's thread and
            // restores the window the same way.
            Ui.Do(() => Ui.Call("TrayIcon_DoubleClick"));
            Assert.Equal((true, FormWindowState.Normal), Ui.Get(() => (Program.sf.Visible, Program.sf.WindowState)));
        }
    }
}
