using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace MouseTrackerOverlay
{
    /// <summary>
    /// This class represents the Settings form for the Mouse Tracking Overlay application.
    /// </summary>
    public partial class SettingsForm : Form
    {
        // Constants for window messages and flags
        private const int WM_NCLBUTTONDOWN = 0xA1;
        /// <summary>
        /// Sent as wParam with WM_NCLBUTTONDOWN so a client-area click is handled as a title-bar
        /// click.
        /// </summary>
        private const int HTCAPTION = 0x2;

        // Flags indicating changes in text, lines, and hotkey input
        public bool textChanged = false; 
        public bool linesChanged = false;
        public bool hotkeyChanged = false;
        /// <summary>
        /// Set when the hotkey box is clicked, and keeps a second click from restarting capture.
        /// </summary>
        public bool isInputtingHotkey = false;
        
        // Called when you want the window to go away
        private bool toBeMinimized = false;

        // Used to know if the user intended to hide - Solves the issue of changing focus position while "hidden" causing the entire Settings to show
        public bool wasTextShowing = true;

        // Need to hold on to a global to see what the last hotkey pressed to was before you focused back on this window.
        // I want to display the hotkey so that the user can see it but focusing this window creates 1 text change and I don't want that
        public string currentHotkeyDisplay = "";
        
        private string supportLink = @"https://support-shop.example/";
        private string updateCheckLink = @"https://product-page.example/";

        /// <summary>
        /// Imports the ReleaseCapture function from user32.dll.
        /// </summary>
        /// <returns>True if the function succeeds, otherwise false.</returns>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Imports the SendMessage function from user32.dll.
        /// </summary>
        /// <param name="hWnd">A handle to the window whose window procedure is to receive the message.</param>
        /// <param name="msg">The message to be sent.</param>
        /// <param name="wParam">Additional message-specific information.</param>
        /// <param name="lParam">Additional message-specific information.</param>
        /// <returns>The result of the message processing; the value depends on the message sent.</returns>
        [DllImport("user32.dll")]
        public static extern nint SendMessage(nint hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// Static so the instance field initializer below can use it. An instance field initializer
        /// cannot read another instance field, so making this non-static would not compile.
        /// </summary>
        private static string appVersion = "V0.1";
        private string usageTipDefault = $"Mouse Tracker Overlay - {appVersion}\nby Better Drarenix\nMouse over me if you have a question";

        /// <summary>
        /// Constructor for the SettingsForm class.
        /// Initializes components and sets up the tray menu.
        /// </summary>
        public SettingsForm()
        {
            InitializeComponent();

            // This is to resolve the hover issue with the items in the trayMenu
            TrayMenu.Renderer = new CustomToolStripRenderer();

            // Replaces the designer text with the default that carries the version, matching what
            // TextReDefaulter and the mouse-leave handlers restore.
            UsageTipLabel.Text = usageTipDefault;
        }

        /// <summary>
        /// Event handler for form load event.
        /// Performs additional initialization and updates UI elements.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The width box has no MouseEnter or MouseLeave tip handlers, so its hover tip comes
            // from this MouseMove hook plus the panel's one set in the designer. Find searches all
            // children by name, and indexing [0] throws if no control has that name.
            Control c = Controls.Find(LineWidthSelectorBox.Name, true)[0];
            c.MouseMove += new MouseEventHandler(Form_MouseMove);

            // This creates the "Rounded Corners" of the window
            int cornerRadius = 50;
            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, cornerRadius, cornerRadius, 180, 90);
            path.AddArc(this.Width - cornerRadius, 0, cornerRadius, cornerRadius, 270, 90);
            path.AddArc(this.Width - cornerRadius, this.Height - cornerRadius, cornerRadius, cornerRadius, 0, 90);
            path.AddArc(0, this.Height - cornerRadius, cornerRadius, cornerRadius, 90, 90);
            path.CloseFigure();
            Region = new Region(path);

            // Setting the check box and the width box here raises their changed events whenever
            // the value differs. Those handlers write the same values back and run the enablers,
            // and CompleteEnableChecker then refreshes every button at once.
            UpdateRelevantValues();

            CompleteEnableChecker();
        }

        /// <summary>
        /// Event handler for tray menu opening event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void TrayMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Clear properties after the menu has been shown for resolving the hover issue
            foreach (var item in TrayMenu.Items) ((ToolStripItem)item).Invalidate();
        }

        private void SettingsForm_Resize(object? sender, EventArgs e)
        {
            // Minimizes only when a minimize was requested. Other size or state changes leave the
            // window alone.
            if (this.toBeMinimized)
                MinimizeSettingsWindow();
        }

        private void MinimizeSettingsWindow()
        {
            // Cleared before the WindowState change, because that change raises Resize and
            // SettingsForm_Resize would otherwise call this method again.
            this.toBeMinimized = false;
            this.WindowState = FormWindowState.Minimized;
            // ShowInTaskbar is false, so once hidden the window comes back only through the tray
            // icon double-click or its Settings menu item.
            Hide();
        }

        private void ShowSettingsWindow()
        {
            // Show comes before restoring the state because the window was hidden while minimized.
            // Activate then brings it to the front.
            Show();
            this.WindowState = FormWindowState.Normal;
            this.Activate();
        }

        private void TrayIcon_DoubleClick(object? sender, EventArgs e) { ShowSettingsWindow(); }

        private void OpenSettings_Click(object? sender, EventArgs e) { ShowSettingsWindow(); }

        private void Exit_Click(object? sender, EventArgs e) { Program.CloseApp(); }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Hiding the icon before disposing it removes it from the notification area right
            // away, so no stale icon stays behind until the pointer passes over it.
            TrayIcon.Visible = false;
            TrayIcon.Dispose();

            base.OnFormClosed(e);
        }

        private void ExitButton_Click(object? sender, EventArgs e) { Program.CloseApp(); }

        private void MinimizeButton_Click(object? sender, EventArgs e) 
        {
            this.toBeMinimized = true;
            MinimizeSettingsWindow();

            // Focus Override to force UI update
            this.ActiveControl = null;
        }

        /// <summary>
        /// Event handler for save button click event.
        /// Saves current settings to file.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Null means there is no saved state; it is created here so the copies below have a
            // target.
            if (Program.odLastSaved == null)
                Program.odLastSaved = new OverlayData();

            // This way I can have more control of the values that get written
            Program.odLastSaved.tp.dtFontName = Program.odCurrent.tp.dtFontName;
            Program.odLastSaved.tp.dtFontSize = Program.odCurrent.tp.dtFontSize;
            Program.odLastSaved.tp.dtFontStyle = Program.odCurrent.tp.dtFontStyle;
            // dtFont and the two brushes are reference assignments, so these objects are shared
            // with odCurrent. The font and colour handlers always assign new objects rather than
            // changing these ones, which keeps the saved values apart.
            Program.odLastSaved.tp.dtFont = Program.odCurrent.tp.dtFont;
            Program.odLastSaved.tp.dtFontColor = Program.odCurrent.tp.dtFontColor;
            Program.odLastSaved.tp.dtFontBrush = Program.odCurrent.tp.dtFontBrush;
            Program.odLastSaved.tp.dtBackgroundColor = Program.odCurrent.tp.dtBackgroundColor;
            Program.odLastSaved.tp.dtBackgroundBrush = Program.odCurrent.tp.dtBackgroundBrush;
            Program.odLastSaved.tp.showText = Program.odCurrent.tp.showText;

            // Line Data
            Program.odLastSaved.lp.lineWidth = Program.odCurrent.lp.lineWidth;
            Program.odLastSaved.lp.lineColor = Program.odCurrent.lp.lineColor;
            // The saved pen is updated in place from the saved fields and is not replaced by
            // odCurrent's pen, so odLastSaved keeps its own pen reference.
            Program.odLastSaved.lp.linePen.Color = Program.odLastSaved.lp.lineColor;
            Program.odLastSaved.lp.linePen.Width = Program.odLastSaved.lp.lineWidth;
            Program.odLastSaved.lp.focusPosition = Program.odCurrent.lp.focusPosition;

            // HotKeyPayload
            Program.odLastSaved.hkp.hotkeySet = new HashSet<int>(Program.odCurrent.hkp.hotkeySet);

            // One line of 11 fields in this exact order: font name, size, style, text colour,
            // background colour, showText, line width, line colour, hotkeys, focus X, focus Y.
            // Whatever reads the file must split in the same order. Values contain commas, such as
            // a colour "Color [A=255, R=0, G=255, B=0]" or a style "Bold, Italic", so
            // saveDelimiter can never be a comma. hotkeyDelimiter must differ from saveDelimiter
            // because the whole key list sits in one field.
            string tempWriteOut = 
                $"{Program.odLastSaved.tp.dtFontName}{Program.saveDelimiter}{Program.odLastSaved.tp.dtFontSize}{Program.saveDelimiter}{Program.odLastSaved.tp.dtFontStyle}{Program.saveDelimiter}" +
                $"{SerializeColorToArgb(Program.odLastSaved.tp.dtFontColor)}{Program.saveDelimiter}{SerializeColorToArgb(Program.odLastSaved.tp.dtBackgroundColor)}{Program.saveDelimiter}{Program.odLastSaved.tp.showText}{Program.saveDelimiter}" +
                $"{Program.odLastSaved.lp.lineWidth}{Program.saveDelimiter}{SerializeColorToArgb(Program.odLastSaved.lp.lineColor)}{Program.saveDelimiter}{string.Join(Program.hotkeyDelimiter, Program.odLastSaved.hkp.hotkeySet)}{Program.saveDelimiter}" +
                $"{Program.odLastSaved.lp.focusPosition.X}{Program.saveDelimiter}{Program.odLastSaved.lp.focusPosition.Y}";

            // Passing false overwrites the file, so it always holds this single line. IO errors
            // are not caught here.
            using (StreamWriter writer = new StreamWriter(Program.userSaveFile, false))
            {
                writer.WriteLine(tempWriteOut);
            }

            // odLastSaved now matches odCurrent, so this disables Save and the group resets.
            CompleteEnableChecker();
        }

        /// <summary>
        /// Event handler for reset full button click event.
        /// Resets all settings to default.
        /// </summary>
        private void ResetFullButton_Click(object? sender, EventArgs e)
        {
            // Deletes the file from the system
            if (File.Exists(Program.userSaveFile))
                File.Delete(Program.userSaveFile);

            // Forgets all settings
            if (Program.odLastSaved != null)
                Program.odLastSaved = null;

            // Overwrites the current over with the defaults
            Program.OverwriteOverlayData(Program.odCurrent, Program.odDefault, 0, true);

            // Updates the Color UI
            UIForegroundColorChange();
            UIBackgroundColorChange();

            // Various updates the UI
            UpdateRelevantValues();

            // Checks to see if this control should be enabled
            CompleteEnableChecker();
        }

        /// <summary>
        /// Event handler for reset text button click event.
        /// Resets text settings to default.
        /// </summary>
        private void ResetTextButton_Click(object? sender, EventArgs e)
        {
            // Restores the last save when there is one and the defaults otherwise, matching the
            // baseline GeneralizedEnabler uses.
            if (Program.odLastSaved != null)            // User has data that was saved
                Program.OverwriteOverlayData(Program.odCurrent, Program.odLastSaved, 1, false);
            else                                        // User has no saved data
                Program.OverwriteOverlayData(Program.odCurrent, Program.odDefault, 1, false);

            // Updates the Color UI
            UIForegroundColorChange();
            UIBackgroundColorChange();

            // Some various items
            UpdateRelevantValues();

            // Checks to see if this control should be enabled
            GeneralizedEnabler(ResetTextButton);

            // Checks to see if this control should be enabled
            ResetFullEnabler();

            // Checks to see if this control should be enabled
            SaveEnabler();
        }

        /// <summary>
        /// Event handler for reset line button click event.
        /// Resets line settings to default.
        /// </summary>
        private void ResetLineButton_Click(object? sender, EventArgs e)
        {
            if (Program.odLastSaved != null)            // User has data that was saved
                Program.OverwriteOverlayData(Program.odCurrent, Program.odLastSaved, 2, true);
            else                                        // User has no saved data
                Program.OverwriteOverlayData(Program.odCurrent, Program.odDefault, 2, true);

            // Some various items
            UpdateRelevantValues();

            // Checks to see if this control should be enabled
            GeneralizedEnabler(ResetLineButton);

            // Checks to see if this control should be enabled
            ResetFullEnabler();

            // Checks to see if this control should be enabled
            SaveEnabler();
        }

        private void ResetHotkeyButton_Click(object? sender, EventArgs e)
        {
            if (Program.odLastSaved != null)            // User has data that was saved
                Program.OverwriteOverlayData(Program.odCurrent, Program.odLastSaved, 3, false);
            else                                        // User has no saved data
                Program.OverwriteOverlayData(Program.odCurrent, Program.odDefault, 3, false);


            // Some various items
            UpdateRelevantValues();

            // Checks to see if this control should be enabled
            GeneralizedEnabler(ResetHotkeyButton);

            // Checks to see if this control should be enabled
            ResetFullEnabler();

            // Checks to see if this control should be enabled
            SaveEnabler();
        }

        /// <summary>
        /// Event handler for focus change button click event.
        /// Changes the focus position.
        /// </summary>
        private void FocusChangeButton_Click(object? sender, EventArgs e)
        {
            // Show some text so you know where the mouse is supposed to be placed
            this.wasTextShowing = Program.odCurrent.tp.showText;
            // Text is forced on while the focus point is picked, and the user's choice is kept in
            // wasTextShowing for restoring afterwards. The check box is not updated here, so
            // during the pick it can disagree with showText.
            Program.odCurrent.tp.showText = true;

            // Disables Focus Position Button while changing Focus Position
            this.FocusPositionButton.Enabled = false;

            // Allows the overlay form to capture mouse and keyboard input
            Program.of.PassthroughOff();
            Program.of.BackColor = Color.Black;
           
            // Brings the overlay form to the front
            Program.of.Activate();
        }

        /// <summary>
        /// Event handler for line color button click event.
        /// Opens color dialog to choose line color.
        /// </summary>
        private void LineColorButton_Click(object sender, EventArgs e) 
        {
            if (LineColorDialog.ShowDialog() == DialogResult.OK)
            {
                Program.odCurrent.lp.lineColor = LineColorDialog.Color;
                // The pen must follow lineColor in the same way.
                Program.odCurrent.lp.linePen.Color = Program.odCurrent.lp.lineColor;
            }

            // Checks to see if this control should be enabled
            GeneralizedEnabler(ResetLineButton);

            // Checks to see if this control should be enabled
            ResetFullEnabler();

            // Checks to see if this control should be enabled
            SaveEnabler();
        }


        /// <summary>
        /// Event handler for show text check box checked changed event.
        /// Toggles visibility of text.
        /// </summary>
        private void ShowTextCheckBox_CheckedChanged(object? sender, EventArgs e)
        {
            Program.odCurrent.tp.showText = ShowTextCheckBox.Checked;

            this.FontButton.Enabled = Program.odCurrent.tp.showText;
            this.ColorTextButton.Enabled = Program.odCurrent.tp.showText;
            this.ColorBackgroundButton.Enabled = Program.odCurrent.tp.showText;

            // Checks to see if this control should be enabled
            GeneralizedEnabler(ResetTextButton);

            // Checks to see if this control should be enabled
            ResetFullEnabler();

            // Checks to see if this control should be enabled
            SaveEnabler();
        }

        /// <summary>
        /// Event handler for color background button click event.
        /// Opens color dialog to choose background color.
        /// </summary>
        private void ColorBackgroundButton_Click(object sender, EventArgs e)
        {
            if (BackgroundColorDialog.ShowDialog() == DialogResult.OK)
            {
                Program.odCurrent.tp.dtBackgroundColor = BackgroundColorDialog.Color;
                Program.odCurrent.tp.dtBackgroundBrush = new SolidBrush(Program.odCurrent.tp.dtBackgroundColor);

                // Updates the Background colors
                UIBackgroundColorChange();
            }

            // Checks to see if this control should be enabled
            GeneralizedEnabler(ResetTextButton);

            // Checks to see if this control should be enabled
            ResetFullEnabler();

            // Checks to see if this control should be enabled
            SaveEnabler();
        }

        /// <summary>
        /// Event handler for color text button click event.
        /// Opens color dialog to choose text color.
        /// </summary>
        private void ColorTextButton_Click(object sender, EventArgs e)
        {
            if (TextColorDialog.ShowDialog() == DialogResult.OK)
            {
                Program.odCurrent.tp.dtFontColor = TextColorDialog.Color;
                Program.odCurrent.tp.dtFontBrush = new SolidBrush(Program.odCurrent.tp.dtFontColor);

                // Updates the Foreground colors
                UIForegroundColorChange();
            }

            // Checks to see if this control should be enabled
            GeneralizedEnabler(ResetTextButton);

            // Checks to see if this control should be enabled
            ResetFullEnabler();

            // Checks to see if this control should be enabled
            SaveEnabler();
        }

        /// <summary>
        /// Event handler for font change button click event.
        /// Opens font dialog to choose text font.
        /// </summary>
        private void FontChangeButton_Click(object sender, EventArgs e)
        {
            if (FontDialog.ShowDialog() == DialogResult.OK)
            {
                Program.odCurrent.tp.dtFont = FontDialog.Font;
                Program.odCurrent.tp.dtFontName = Program.odCurrent.tp.dtFont.Name;
                // The size is truncated to whole points. A 13.8 pt pick is stored as 13 while
                // dtFont keeps 13.8, and the saved line carries only the truncated value.
                Program.odCurrent.tp.dtFontSize = (int)Program.odCurrent.tp.dtFont.Size;
                Program.odCurrent.tp.dtFontStyle = Program.odCurrent.tp.dtFont.Style;
            }

            // Checks to see if this control should be enabled
            GeneralizedEnabler(ResetTextButton);

            // Checks to see if this control should be enabled
            ResetFullEnabler();

            // Checks to see if this control should be enabled
            SaveEnabler();
        }

        /// <summary>
        /// Event handler for hotkey customizer text box click event.
        /// Clears the hotkey binds and sets visuals
        /// </summary>
        private void HotkeyCustomizerTextBox_Click(object? sender, EventArgs e)
        {
            // A second click during capture does nothing, so the input colours and text are not
            // reset mid-input.
            if (this.isInputtingHotkey)
                return;

            // Updates the active Control, thus removing focus from the HotkeyTextBox and having it update if it's already been set
            this.ActiveControl = null;

            // Show that it's been selected
            this.isInputtingHotkey = true;

            // Reverts the colors back for a placeholder viewing
            this.HotkeyCustomizerTextBox.BackColor = Program.odCurrent.tp.dtBackgroundColor;
            // In input mode the colours are the reverse of the normal state set in HotkeyCompleted
            // and UIForegroundColorChange.
            this.HotkeyCustomizerTextBox.ForeColor = Program.odCurrent.tp.dtFontColor;
            this.HotkeyCustomizerTextBox.BorderStyle = BorderStyle.Fixed3D;
            // The prompt shows until the first key of the new hotkey goes down.
            this.HotkeyCustomizerTextBox.Text = "Input New Hotkey";
        }

        /// <summary>
        /// Event handler for line width selector box value changed event.
        /// Sets the line width.
        /// </summary>
        private void LineWidthSelectorBox_ValueChanged(object sender, EventArgs e)
        {
            // Keeps lineWidth inside the box's range. The cast drops any fraction, and with no
            // decimal places set, whole values pass unchanged.
            int selectedWidth = (int)LineWidthSelectorBox.Value;

            if (selectedWidth <= LineWidthSelectorBox.Minimum)
                Program.odCurrent.lp.lineWidth = (int)LineWidthSelectorBox.Minimum;
            else if (selectedWidth >= LineWidthSelectorBox.Maximum)
                Program.odCurrent.lp.lineWidth = (int)LineWidthSelectorBox.Maximum;
            else
                Program.odCurrent.lp.lineWidth = selectedWidth;

            // The pen is what draws the line, so its width must follow lineWidth.
            Program.odCurrent.lp.linePen.Width = Program.odCurrent.lp.lineWidth;

            // Checks to see if this control should be enabled
            GeneralizedEnabler(ResetLineButton);

            // Checks to see if this control should be enabled
            ResetFullEnabler();

            // Checks to see if this control should be enabled
            SaveEnabler();
        }

        /// <summary>
        /// Called once a hotkey has been captured. It restores the normal look, where the box's
        /// background is the font colour, and refreshes the reset and save buttons.
        /// </summary>
        public void HotkeyCompleted()
        {
            // Revert all visuals
            this.HotkeyCustomizerTextBox.BackColor = Program.odCurrent.tp.dtFontColor;
            this.HotkeyCustomizerTextBox.ForeColor = Program.odCurrent.tp.dtBackgroundColor;
            this.HotkeyCustomizerTextBox.BorderStyle = BorderStyle.FixedSingle;
            // Drops any highlighted text left over from input.
            this.HotkeyCustomizerTextBox.SelectionLength = 0;

            // Updates the active Control, thus removing focus from the HotkeyTextBox and having it update if it's already been set
            this.ActiveControl = null;

            // Checks to see if this control should be enabled
            GeneralizedEnabler(ResetHotkeyButton);

            // Checks to see if this control should be enabled
            ResetFullEnabler();

            // Checks to see if this control should be enabled
            SaveEnabler();
        }

        /// <summary>
        /// Custom paint method for the window name label control.
        /// </summary>
        private void CustomPaintLabel_Paint(object? sender, PaintEventArgs e)
        {
            // The label is disabled in the designer, so its own text would draw greyed. This draws
            // it again in the current font colour on top.
            if (WindowNameLabel == null)
                return;

            // Paint the text on top of the background image
            using (SolidBrush brush = new SolidBrush(Program.odCurrent.tp.dtFontColor))
            {
                e.Graphics.DrawString(
                    WindowNameLabel.Text,
                    WindowNameLabel.Font,
                    brush,
                    WindowNameLabel.ClientRectangle);
            }
        }

        /// <summary>
        /// Handles mouse down event on the title bar.
        /// Allows movement and resizing of the settings form.
        /// </summary>
        private void PanelTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Allow movement and resizing of the form
            if (e.Button == MouseButtons.Left)
            {
                // The left click gives this form mouse capture. Releasing it and then sending a
                // caption click makes Windows run its normal title-bar drag, so this borderless
                // form can be moved by pressing on any bare part of it.
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        /// <summary>
        /// Converts a color object to its ARGB representation as a string.
        /// </summary>
        /// <param name="color">The color object to serialize.</param>
        /// <returns>The ARGB representation of the color as a string.</returns>
        public string SerializeColorToArgb(Color color)
        {
            // Always writes the numeric form, even for named colours. Color.Lime gives "Color
            // [A=255, R=0, G=255, B=0]" here, where Color.ToString would give "Color [Lime]".
            return $"Color [A={color.A}, R={color.R}, G={color.G}, B={color.B}]";
        }

        /// <summary>
        /// Gets a contrasting color to the given color.
        /// </summary>
        /// <param name="ogColor">The original color.</param>
        /// <returns>The contrasting color.</returns>
        public Color GetContrastingColor(Color ogColor) { return Color.FromArgb(255 - ogColor.R, 255 - ogColor.G, 255 - ogColor.B); }

        /// <summary>
        /// Paint event handler for disabled buttons.
        /// Ensures visual consistency for disabled states.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The paint event arguments.</param>
        private void DisabledButton_Paint(object? sender, PaintEventArgs e)
        {
            // Get the Button Control
            Button? b = sender as Button;

            // Validates valid Control
            if (b != null)
            {
                // Makes the button gray so it won't show in the event of a color change
                if (!b.Enabled)
                {
                    // This handler runs after the button's own painting, so clearing here covers
                    // any custom back colour. Enabled buttons keep their normal look.
                    e.Graphics.Clear(Color.Gray);
                    TextRenderer.DrawText(e.Graphics, b.Text, b.Font, b.ClientRectangle, Color.DarkGray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
        }

        /// <summary>
        /// Refreshes the UI after the focus position has changed
        /// </summary>
        public void IfFocusPositionChanged()
        {
            // Updates various items and makes sure other UI is enabled/disabled correctly
            UpdateRelevantValues();

            // Checks to see if this control should be enabled
            GeneralizedEnabler(ResetLineButton);

            // Checks to see if this control should be enabled
            ResetFullEnabler();

            // Checks to see if this control should be enabled
            SaveEnabler();
        }

        /// <summary>
        /// Lets code outside this form read and restore the focus button's state, which
        /// FocusChangeButton_Click turns off.
        /// </summary>
        public bool IsFocusButtonEnabled() { return this.FocusPositionButton.Enabled; }

        public void SetFocusButtonState(bool b) { this.FocusPositionButton.Enabled = b; }
        
        /// <summary>
        /// Method to reset the default label
        /// </summary>
        public void TextReDefaulter() { this.UsageTipLabel.Text = this.usageTipDefault; }

        /// <summary>
        /// Method to override the current label
        /// </summary>
        /// <param name="s">The Label Text to change to</param>
        public void TextOverrider(string s) { this.UsageTipLabel.Text = s; }

        /// <summary>
        /// Pushes odCurrent into the controls and hidden dialogs so each dialog opens on the
        /// current value. LineWidthSelectorBox.Value throws ArgumentOutOfRangeException unless
        /// lineWidth is between the box's Minimum of 1 and its Maximum, which the designer leaves
        /// at the default of 100.
        /// </summary>
        private void UpdateRelevantValues()
        {
            // Updates the FontDialog that's hidden
            FontDialog.Font = Program.odCurrent.tp.dtFont;

            // Updates the TextColorDialog that's hidden
            TextColorDialog.Color = Program.odCurrent.tp.dtFontColor;

            // Updates the BackgroundColorDialog that's hidden
            BackgroundColorDialog.Color = Program.odCurrent.tp.dtBackgroundColor;

            // Updates the ShowTextCheckBox control
            ShowTextCheckBox.Checked = Program.odCurrent.tp.showText;

            // Updates the LineWidthSelectorBox control
            LineWidthSelectorBox.Value = Program.odCurrent.lp.lineWidth;

            // Updates the LineColorDialog that's hidden
            LineColorDialog.Color = Program.odCurrent.lp.lineColor;

            // Updates the Hotkey if that was the latest change
            DisplayPressedKeys(currentHotkeyDisplay);
        }

        /// <summary>
        /// An empty argument rebuilds the text from hotkeySet, in the set's enumeration order
        /// rather than press order, and an empty set gives empty text. Any other string is shown as
        /// given.
        /// </summary>
        public void DisplayPressedKeys(string customPrintOut = "")
        {
            if (customPrintOut != "")
                this.HotkeyCustomizerTextBox.Text = customPrintOut;
            else
                this.HotkeyCustomizerTextBox.Text = string.Join(Program.hotkeyDelimiter, Program.odCurrent.hkp.hotkeySet.Select(code => Program.of.GetKeyName(code)));
        }

        public void UIForegroundColorChange()
        {
            // Updates Labels
            UsageTipLabel.ForeColor = Program.odCurrent.tp.dtFontColor;
            this.dtLabel.ForeColor = Program.odCurrent.tp.dtFontColor;

            // Updates Buttons
            this.FontButton.BackColor = Program.odCurrent.tp.dtFontColor;
            this.ColorTextButton.BackColor = Program.odCurrent.tp.dtFontColor;
            this.ColorBackgroundButton.BackColor = Program.odCurrent.tp.dtFontColor;

            // Updates CheckBoxes
            this.ShowTextCheckBox.ForeColor = Program.odCurrent.tp.dtFontColor;

            // Updates Labels
            this.tlLabel.ForeColor = Program.odCurrent.tp.dtFontColor;

            // Updates NumericUpDowns (I set the background color to the fore ground color to easily switch it up)
            this.LineWidthSelectorBox.BackColor = Program.odCurrent.tp.dtFontColor;

            // Updates Buttons
            this.LineColorButton.BackColor = Program.odCurrent.tp.dtFontColor;
            this.FocusPositionButton.BackColor = Program.odCurrent.tp.dtFontColor;

            // Updates Labels
            this.hkLabel.ForeColor = Program.odCurrent.tp.dtFontColor;

            // Updates TextBoxes
            this.HotkeyCustomizerTextBox.BackColor = Program.odCurrent.tp.dtFontColor;

            // Updates Tray Menu Items
            this.Settings.ForeColor = Program.odCurrent.tp.dtFontColor;
            this.Exit.ForeColor = Program.odCurrent.tp.dtFontColor;

            // Updates Buttons
            this.SupportLinkButton.ForeColor = Program.odCurrent.tp.dtFontColor;
        }

        public void UIBackgroundColorChange()
        {
            // Updates Labels
            UsageTipLabel.BackColor = Program.odCurrent.tp.dtBackgroundColor;
            this.tableLayoutPanel1.BackColor = Program.odCurrent.tp.dtBackgroundColor;
            this.tableLayoutPanel2.BackColor = Program.odCurrent.tp.dtBackgroundColor;
            this.tableLayoutPanel3.BackColor = Program.odCurrent.tp.dtBackgroundColor;
            this.tableLayoutPanel6.BackColor = Program.odCurrent.tp.dtBackgroundColor;
            this.tlLabel.BackColor = Program.odCurrent.tp.dtBackgroundColor;
            this.dtLabel.BackColor = Program.odCurrent.tp.dtBackgroundColor;
            this.hkLabel.BackColor = Program.odCurrent.tp.dtBackgroundColor;

            // Updates Buttons
            this.TrayMenu.BackColor = Program.odCurrent.tp.dtBackgroundColor;
            this.SupportLinkButton.BackColor = Program.odCurrent.tp.dtBackgroundColor;
        }

        public void CompleteEnableChecker()
        {
            // Checks to see if this control should be enabled
            GeneralizedEnabler(ResetTextButton);

            // Checks to see if this control should be enabled
            GeneralizedEnabler(ResetLineButton);

            // Checks to see if this control should be enabled
            GeneralizedEnabler(ResetHotkeyButton);

            // Checks to see if this control should be enabled
            ResetFullEnabler();

            // Checks to see if this control should be enabled
            SaveEnabler();
        }

        /// <summary>
        /// The baseline is the last save when one exists and the defaults otherwise. The same rule
        /// picks what each reset restores, so a group reset is enabled only when pressing it would
        /// change something. Buttons other than the three group resets are ignored.
        /// </summary>
        public void GeneralizedEnabler(Button b)
        {
            // Validate the button provided is correct
            if (b != this.ResetLineButton && b != this.ResetTextButton && b != this.ResetHotkeyButton)
                return;

            if (b == this.ResetLineButton)                                  // This is the Line's Reset
            {
                b.Enabled = (Program.odLastSaved != null && Program.odCurrent.AreDifferentLines(Program.odLastSaved)) ||
                                (Program.odLastSaved == null && Program.odCurrent.AreDifferentLines(Program.odDefault));
            }
            else if (b == this.ResetTextButton)                             // This is the Text's Reset
            {
                b.Enabled = (Program.odLastSaved != null && Program.odCurrent.AreDifferentTexts(Program.odLastSaved)) ||
                                (Program.odLastSaved == null && Program.odCurrent.AreDifferentTexts(Program.odDefault));
            }
            else if (b == this.ResetHotkeyButton)                           // This is the Hotkey's Reset
            {
                b.Enabled = (Program.odLastSaved != null && Program.odCurrent.AreDifferentHotkeys(Program.odLastSaved)) ||
                                (Program.odLastSaved == null && Program.odCurrent.AreDifferentHotkeys(Program.odDefault));
            }
        }

        /// <summary>
        /// With a save the button stays enabled even when the values match, since a full reset also
        /// deletes the save file.
        /// </summary>
        public void ResetFullEnabler()
        {
            // Based on the provided save and what is being shown, this button will be enabled/disabled
            // accordingly based on what is the default
            if (Program.odLastSaved == null)
                this.ResetFullButton.Enabled = Program.odCurrent.AreDifferentLines(Program.odDefault) || Program.odCurrent.AreDifferentTexts(Program.odDefault) || Program.odCurrent.AreDifferentHotkeys(Program.odDefault);
            else
                this.ResetFullButton.Enabled = true;
        }

        /// <summary>
        /// Without a save, values equal to the defaults leave Save disabled, so the defaults are
        /// never written until something differs. This also rewrites the three public change flags.
        /// </summary>
        public void SaveEnabler()
        {
            // Based on the provided save and what is being shown, this button will be enabled/disabled
            // accordingly based on if the line(s) or text(s) are different from the last save
            if (Program.odLastSaved != null)
            {
                textChanged = Program.odCurrent.AreDifferentTexts(Program.odLastSaved);                 // If text(s) are different than the last save - enable the save function
                linesChanged = Program.odCurrent.AreDifferentLines(Program.odLastSaved);                // If line(s) are different than the last save - enable the save function
                hotkeyChanged = Program.odCurrent.AreDifferentHotkeys(Program.odLastSaved);             // If the hotkey is different than the last save - enable the save function
            }
            else
            {
                textChanged = Program.odCurrent.AreDifferentTexts(Program.odDefault);                   // If text(s) are different than the default save - enable the save function
                linesChanged = Program.odCurrent.AreDifferentLines(Program.odDefault);                  // If line(s) are different than the default save - enable the save function
                hotkeyChanged = Program.odCurrent.AreDifferentHotkeys(Program.odDefault);               // If the hotkey is different than the default save - enable the save function
            }

            this.SaveButton.Enabled = linesChanged || textChanged || hotkeyChanged;
        }
        #region Custom UI Message Handlers
        /// <summary>
        /// Event handler for mouse leave event.
        /// Updates the usage tip label with default text.
        /// </summary>
        private void UsageTipLabel_ResetToDefault(object? sender, EventArgs e) { UsageTipLabel.Text = usageTipDefault; }
        
        /// <summary>
        /// Event handler for mouse enter event.
        /// Updates the usage tip label with help text.
        /// </summary>
        private void UsageTipLabel_MouseEnter(object? sender, EventArgs e)
        {
            UsageTipLabel.Text = "Scroll your mouse over any of the controls\n" +
                "and I will show you an explanation of what it does right here";
        }

        private void ExitButton_MouseEnter(object? sender, EventArgs e)
        {
            UsageTipLabel.Text = "Completely shutdown the app";

            // The save reminder appears only while there are unsaved differences.
            if (SaveButton.Enabled)
                UsageTipLabel.Text += "\nIf you want to keep your changes\nRemember to save";
        }
        private void MinimizeButton_MouseEnter(object? sender, EventArgs e)
        {
            UsageTipLabel.Text = "Sends this window to the System Tray\nAllowing you to continue to use the Mouse Tracker";
        }

        /// <summary>
        /// Event handler for mouse enter event.
        /// Updates the usage tip label with help text.
        /// </summary>
        private void SaveButton_MouseEnter(object? sender, EventArgs e)
        {
            UsageTipLabel.Text = $"Any changes you make to the settings can be saved for later use\n" +
                $"This button is disabled if all of your changes are saved or there are no changes to save";
        }

        /// <summary>
        /// Event handler for mouse enter event.
        /// Updates the usage tip label with help text.
        /// </summary>
        private void ResetFullButton_MouseEnter(object? sender, EventArgs e)
        {
            UsageTipLabel.Text = "Sets all values to their defaults\n" +
                "Deletes your save file\n" +
                "Be sure this is what you want!!!";
        }

        /// <summary>
        /// Event handler for mouse enter event.
        /// Updates the usage tip label with help text.
        /// </summary>
        private void ResetTextButton_MouseEnter(object? sender, EventArgs e)
        {
            // Colours here go through Color.ToString, so named colours show by name and others as
            // ARGB numbers.
            if (Program.odLastSaved == null)
                UsageTipLabel.Text = $"This will reset all of your settings back to the default values:\n" +
                    $"({Program.odDefault.tp.dtFontName}, {Program.odDefault.tp.dtFontSize}, {Program.odDefault.tp.dtFontStyle}, {Program.odDefault.tp.dtFontColor}, {Program.odDefault.tp.dtBackgroundColor}, {Program.odDefault.tp.showText})";
            else
                UsageTipLabel.Text = $"This will reset all of your settings back to your last saved values:\n" +
                    $"({Program.odLastSaved.tp.dtFontName}, {Program.odLastSaved.tp.dtFontSize}, {Program.odLastSaved.tp.dtFontStyle}, {Program.odLastSaved.tp.dtFontColor}, {Program.odLastSaved.tp.dtBackgroundColor}, {Program.odLastSaved.tp.showText})";
        }

        /// <summary>
        /// Event handler for mouse enter event.
        /// Updates the usage tip label with help text.
        /// </summary>
        private void ResetLineButton_MouseEnter(object? sender, EventArgs e)
        {
            if (Program.odLastSaved == null)
                UsageTipLabel.Text = $"This will reset all of your settings back to the default values:\n" +
                    $"({Program.odDefault.lp.lineWidth}, {Program.odDefault.lp.lineColor}, {Program.odDefault.lp.focusPosition})";
            else
                UsageTipLabel.Text = $"This will reset all of your settings back to your last saved values:\n" +
                    $"({Program.odLastSaved.lp.lineWidth}, {Program.odLastSaved.lp.lineColor}, {Program.odLastSaved.lp.focusPosition})";
        }

        /// <summary>
        /// Event handler for mouse enter event.
        /// Updates the usage tip label with help text.
        /// </summary>
        private void ResetHotkeyButton_MouseEnter(object? sender, EventArgs e)
        {
            // Hotkeys show as raw key codes here, while the hotkey box shows names from
            // GetKeyName.
            if (Program.odLastSaved == null)
                UsageTipLabel.Text = $"This will reset your hotkey back to the default:\n" +
                    $"({string.Join(Program.hotkeyDelimiter, Program.odDefault.hkp.hotkeySet)})";
            else
                UsageTipLabel.Text = $"This will reset your hotkey back to the one from your last save:\n" +
                    $"({string.Join(Program.hotkeyDelimiter, Program.odLastSaved.hkp.hotkeySet)})";
        }

        /// <summary>
        /// Event handler for mouse enter event.
        /// Updates the usage tip label with help text.
        /// </summary>
        private void FontButton_MouseEnter(object? sender, EventArgs e)
        {
            UsageTipLabel.Text = "Customize the (Font, Style, and Size)\n" +
                "of the Distance Text\n" +
                "for better visibility";
        }

        /// <summary>
        /// Event handler for mouse enter event.
        /// Updates the usage tip label with help text.
        /// </summary>
        private void ColorTextButton_MouseEnter(object? sender, EventArgs e)
        {
            UsageTipLabel.Text = "Customize the color of the\n" +
                "font of the Distance Text\n" +
                "and this window's controls";
        }

        /// <summary>
        /// Event handler for mouse enter event.
        /// Updates the usage tip label with help text.
        /// </summary>
        private void ColorBackgroundButton_MouseEnter(object? sender, EventArgs e)
        {
            UsageTipLabel.Text = "Customize the color of the background\n" +
                "of the Distance Text\n" +
                "and this window's control panel";
        }

        /// <summary>
        /// Event handler for mouse enter event.
        /// Updates the usage tip label with help text.
        /// </summary>
        private void ShowTextCheckBox_MouseEnter(object? sender, EventArgs e)
        {
            UsageTipLabel.Text = "If you don't want the Distance Text shown\n" +
                "this will disable it for you";
        }

        /// <summary>
        /// Event handler for form's mouse move event.
        /// Updates the usage tip label based on the hovered control.
        /// </summary>
        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
            // Bounds is in the parent panel's coordinates but goes through the box's own
            // RectangleToScreen, so the result starts at the box's screen origin plus its
            // Location. With the designer's Location (10, 6) and Size 80x34, the shifts below give
            // an area starting 3 px left of and 10 px above the box's own top-left, 80 wide and 50
            // tall.
            Rectangle b = LineWidthSelectorBox.RectangleToScreen(LineWidthSelectorBox.Bounds);

            b.X -= 13;
            b.Y -= 16;
            b.Height += 16;

            // Cursor.Position is used instead of e.Location because this handler serves both the
            // width box and tableLayoutPanel2, whose event coordinates are relative to different
            // controls.
            Point p = Cursor.Position;

            if (b.Contains(p))
                UsageTipLabel.Text = "Adjust the width of the Tracker Line\nto make it easier to see";
            else
                UsageTipLabel.Text = usageTipDefault;
        }

        /// <summary>
        /// Event handler for mouse enter event.
        /// Updates the usage tip label with help text.
        /// </summary>
        private void LineColorButton_MouseEnter(object? sender, EventArgs e)
        {
            UsageTipLabel.Text = "Customize the Tracker Line's color to make it easier for you to keep track of the line";
        }

        /// <summary>
        /// Event handler for mouse enter event.
        /// Updates the usage tip label with help text.
        /// </summary>
        private void FocusPositionButton_MouseEnter(object? sender, EventArgs e)
        {
            UsageTipLabel.Text = "When I lose my mouse, I focus on a specific spot on my " +
                "screen.  So that's where I set the line's Focus Position.\n" +
                "Press to Customize your own Focus Position";
        }

        /// <summary>
        /// Event handler for mouse enter event.
        /// Updates the usage tip label with help text.
        /// </summary>
        private void HotkeyCustomizerTextBox_MouseEnter(object? sender, EventArgs e)
        {
            UsageTipLabel.Text = "This Mouse Tracker can be a bit intrusive sometimes, " +
                "so I added the ability use a customizable global " +
                "hotkey to toggle it on/off\n" +
                "Max of 3 keys, key input order does not matter";
        }

        private void SupportLinkButton_Click(object sender, EventArgs e)
        {
            // UseShellExecute must be true on .NET 8 for a URL to open in the default browser.
            // With the default of false, Process.Start tries to run the URL as a program and
            // throws.
            var si = new System.Diagnostics.ProcessStartInfo(supportLink)
            {
                UseShellExecute = true, 
            };

            System.Diagnostics.Process.Start(si);
        }

        private void SupportLinkButton_MouseEnter(object? sender, EventArgs e)
        {
            UsageTipLabel.Text = "If you like what you have experienced\nplease check our shop and buy something.\nThank you very much!";
        }
        #endregion
    }
}
