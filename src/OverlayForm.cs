using System.Runtime.InteropServices;

namespace MouseTrackerOverlay
{
    /// <summary>
    /// The full-screen overlay. It draws the tracker line from the focus position to the mouse
    /// pointer with the distance text beside the pointer, answers the global hotkey, collects a new
    /// hotkey while one is being entered and takes the click that picks a new focus position.
    /// </summary>
    public class OverlayForm : Form
    {
        // Extended window styles that let the mouse pass through the window
        private const int WS_EX_LAYERED = 0x80000;
        private const int WS_EX_TRANSPARENT = 0x20;

        /// <summary>
        /// The background colour, which is also the TransparencyKey, so only what is drawn shows.
        /// </summary>
        private static readonly Color transparentColor = Color.FromArgb(1, 2, 3);

        /// <summary>
        /// Most keys a hotkey can hold.
        /// </summary>
        private const int maxHotkeyKeys = 3;

        /// <summary>
        /// Imports the GetAsyncKeyState function from user32.dll.
        /// </summary>
        /// <param name="vKey">The virtual-key code.</param>
        /// <returns>A value with the high bit set while the key is held.</returns>
        [DllImport("user32.dll")]
        public static extern short GetAsyncKeyState(int vKey);

        // Off while picking the focus position, so the overlay takes the mouse
        private bool passthrough = true;

        // The hotkey toggles the line and the text on/off
        private bool trackerOn = true;
        private bool wasHotkeyHeld = false;

        // The keys collected while a new hotkey is entered, in the order they went down
        private List<int> enteredKeys = new();

        private System.Windows.Forms.Timer redrawTimer = new() { Interval = 15 };

        /// <summary>
        /// Program creates this form before the SettingsForm, so nothing here may use Program.sf.
        /// </summary>
        public OverlayForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.DoubleBuffered = true;
            this.BackColor = transparentColor;
            this.TransparencyKey = transparentColor;

            redrawTimer.Tick += RedrawTimer_Tick;
            redrawTimer.Start();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (passthrough)
                    cp.ExStyle |= WS_EX_LAYERED | WS_EX_TRANSPARENT;
                return cp;
            }
        }

        /// <summary>
        /// Covers the whole virtual screen from its top-left corner.
        /// </summary>
        public void FullScreen() { this.Bounds = SystemInformation.VirtualScreen; }

        /// <summary>
        /// Lets the overlay take the mouse. UpdateStyles keeps the window where it is.
        /// </summary>
        public void PassthroughOff()
        {
            passthrough = false;
            UpdateStyles();
        }

        public void PassthroughOn()
        {
            passthrough = true;
            UpdateStyles();
        }

        /// <summary>
        /// A readable name for a Windows virtual-key code, such as "LControlKey" for 162.
        /// </summary>
        public string GetKeyName(int code) { return ((Keys)code).ToString(); }

        /// <summary>
        /// A pick is under way while the focus button is off. Under Mono a dialog turns off the
        /// whole settings window, and its focus button with it, so that does not count.
        /// </summary>
        private static bool IsPickingFocus() { return Program.sf.Enabled && !Program.sf.IsFocusButtonEnabled(); }

        private static bool IsKeyHeld(int code) { return (GetAsyncKeyState(code) & 0x8000) != 0; }

        private void RedrawTimer_Tick(object? sender, EventArgs e)
        {
            // Tells the user what to do while the focus position is being picked
            if (IsPickingFocus())
                Program.sf.TextOverrider("Click anywhere on the screen\nto set the Focus Position there");

            if (Program.sf.isInputtingHotkey)
                InputHotkey();
            else
                CheckHotkey();

            // Follows the pointer
            Invalidate();
        }

        /// <summary>
        /// Toggles the tracker once each time every key of the hotkey set goes down together.
        /// </summary>
        private void CheckHotkey()
        {
            bool isHotkeyHeld = Program.odCurrent.hkp.hotkeySet.All(IsKeyHeld);
            if (isHotkeyHeld && !wasHotkeyHeld)
                trackerOn = !trackerOn;
            wasHotkeyHeld = isHotkeyHeld;
        }

        /// <summary>
        /// Collects up to three held keys and makes them the hotkey once all are released. Mouse
        /// buttons (1 to 6) and the generic Shift, Ctrl and Alt (16 to 18) are left out, so the
        /// left or right key is kept instead.
        /// </summary>
        private void InputHotkey()
        {
            Program.sf.TextOverrider("Hold up to 3 keys at once\nthen let go of them to set the new hotkey");

            bool anyHeld = false;
            for (int code = 7; code < 256; code++)
            {
                if (code >= 16 && code <= 18 || !IsKeyHeld(code))
                    continue;

                anyHeld = true;
                if (enteredKeys.Count < maxHotkeyKeys && !enteredKeys.Contains(code))
                {
                    enteredKeys.Add(code);
                    Program.sf.currentHotkeyDisplay = string.Join(Program.hotkeyDelimiter, enteredKeys.Select(GetKeyName));
                    Program.sf.DisplayPressedKeys(Program.sf.currentHotkeyDisplay);
                }
            }

            // Waits for the first key, then for all of them to be released
            if (anyHeld || enteredKeys.Count == 0)
                return;

            Program.odCurrent.hkp.hotkeySet = new HashSet<int>(enteredKeys);
            enteredKeys.Clear();
            Program.sf.isInputtingHotkey = false;
            // Later refreshes of the box show the hotkey set itself
            Program.sf.currentHotkeyDisplay = "";
            Program.sf.HotkeyCompleted();
            Program.sf.TextReDefaulter();
        }

        /// <summary>
        /// A left click while the focus position is being picked sets it to the clicked point.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (e.Button != MouseButtons.Left || !IsPickingFocus())
                return;

            Program.odCurrent.lp.focusPosition = PointToScreen(e.Location);

            // Back to an invisible overlay that lets the mouse through
            this.BackColor = transparentColor;
            PassthroughOn();

            Program.odCurrent.tp.showText = Program.sf.wasTextShowing;
            Program.sf.SetFocusButtonState(true);
            Program.sf.IfFocusPositionChanged();
            Program.sf.TextReDefaulter();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (!trackerOn)
                return;

            Point focus = PointToClient(Program.odCurrent.lp.focusPosition);
            Point mouse = PointToClient(Cursor.Position);
            e.Graphics.DrawLine(Program.odCurrent.lp.linePen, focus, mouse);

            if (!Program.odCurrent.tp.showText)
                return;

            // The straight-line distance in whole pixels, drawn beside the pointer on its own box
            double dx = mouse.X - focus.X;
            double dy = mouse.Y - focus.Y;
            string distanceText = ((int)Math.Round(Math.Sqrt(dx * dx + dy * dy))).ToString();
            SizeF textSize = e.Graphics.MeasureString(distanceText, Program.odCurrent.tp.dtFont);
            PointF textPosition = new PointF(mouse.X + 20, mouse.Y + 20);
            e.Graphics.FillRectangle(Program.odCurrent.tp.dtBackgroundBrush, new RectangleF(textPosition, textSize));
            e.Graphics.DrawString(distanceText, Program.odCurrent.tp.dtFont, Program.odCurrent.tp.dtFontBrush, textPosition);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Nothing is left to draw
            redrawTimer.Dispose();

            base.OnFormClosed(e);
        }
    }
}
