using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace MouseTrackerOverlay
{
    /// <summary>
    /// Holds the shared overlay state and both forms as static fields, so any form can read and
    /// change them.
    /// </summary>
    static class Program
    {
        public static string userSaveFile = "UserCustomizations.json";
        /// <summary>
        /// Field separator for the save file. The eleven fields are split on it in the order listed
        /// in Main.
        /// </summary>
        public static string saveDelimiter = "**";
        /// <summary>
        /// Separator between hotkey codes inside the hotkey field. For example, "1 + 2" parses to
        /// the set {1, 2}.
        /// </summary>
        public static string hotkeyDelimiter = " + ";

        // Declare an OD that has all default values.  This will
        // allow for resetting the current OD values to defaults.
        public static OverlayData odDefault = new();

        // Declare an OD used to hold the default values of the
        // application at startup.  The actual values, however, might be
        // changed later by reading values in the save file.
        public static OverlayData odCurrent = new("Arial",
                                                  1,
                                                  FontStyle.Regular,
                                                  Color.Transparent,
                                                  Color.Transparent,
                                                  true,
                                                  1,
                                                  Color.Transparent,
                                                  new HashSet<int> { (int)Keys.LControlKey },
                                                  new Point(0,0));

        /// <summary>
        /// Stays null when no save file exists at startup.
        /// </summary>
        public static OverlayData? odLastSaved;

        public static OverlayForm of = new OverlayForm();
        public static SettingsForm sf = new SettingsForm();

        /// <summary>
        /// Static fields initialize in textual order, so this line must stay below sf, whose title
        /// names the mutex. Only the first process to create it gets initial ownership.
        /// </summary>
        private static Mutex mutex = new Mutex(true, sf.Text);
        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // To customize application configuration such as set high DPI settings or default font,
            // see https://aka.ms/applicationconfiguration.
            ApplicationConfiguration.Initialize();

            // A zero timeout returns at once. It gives true in the process that already owns the
            // mutex and false in any later copy.
            if (!mutex.WaitOne(TimeSpan.Zero, true))
            {
                BringExistingInstanceToForeground();
                return; // Exit this instance if another instance is already running
            }

            of.FullScreen();

            // Check if save file exists
            if (File.Exists(userSaveFile))
            {
                // Read in field.  It's .txt!
                // 0 FontName
                // 1 FontSize
                // 2 FontStyle
                // 3 Font.Color
                // 4 Background.Color
                // 5 showText
                // 6 lineWidth
                // 7 lineColor
                // 8 hotkeySet
                // 9 focusPosition.X
                // 10 focusPosition.Y
                string[] savedValues = File.ReadAllText(userSaveFile).Split(new[] { saveDelimiter }, StringSplitOptions.None);
                // The file needs at least eleven fields. Fewer throws IndexOutOfRangeException,
                // and a non-numeric number field makes Parse throw, which ends startup.
                string dtFontName = savedValues[0];
                int dtFontSize = Int32.Parse(savedValues[1]);
                FontStyle dtFontStyle = (FontStyle)Enum.Parse(typeof(FontStyle), savedValues[2], true);
                Color dtFontColor = DeserializeColorFromArgb(savedValues[3]);
                Color dtBackgroundColor = DeserializeColorFromArgb(savedValues[4]);
                // Only the exact text "True", as written by bool.ToString, turns text on. Anything
                // else, including "true", means off.
                bool showText = savedValues[5] == "True";
                int lineWidth = Int32.Parse(savedValues[6]);
                Color lineColor = DeserializeColorFromArgb(savedValues[7]);
                HashSet<int> hotkeySet = savedValues[8].Split(new[] { hotkeyDelimiter }, StringSplitOptions.None).Select(int.Parse).ToHashSet();
                Point focusPosition = new(Int32.Parse(savedValues[9]), Int32.Parse(savedValues[10]));

                odLastSaved = new OverlayData(dtFontName,
                                                dtFontSize,
                                                dtFontStyle,
                                                dtFontColor,
                                                dtBackgroundColor,
                                                showText,
                                                lineWidth,
                                                lineColor,
                                                hotkeySet,
                                                focusPosition);

                // Both branches overwrite every group of odCurrent, so its placeholder values
                // never reach the forms. Only this branch copies the focus position.
                OverwriteOverlayData(odCurrent, odLastSaved, 0, true);
            }
            else
            {
                // With defaults the focus position is not copied, so it keeps odCurrent's (0,0).
                OverwriteOverlayData(odCurrent, odDefault, 0, false);
            }

            // Set colors based on odCurrent, which now holds the save or the defaults
            sf.UIForegroundColorChange();
            sf.UIBackgroundColorChange();

            // Shown before Run so the overlay is up alongside the settings form. Run blocks until
            // sf closes.
            of.Show();

            // Leave this line as last so the program doesn't end
            Application.Run(sf);
        }

        /// <summary>
        /// Closing sf ends the message loop started by Application.Run(sf).
        /// </summary>
        public static void CloseApp()
        {
            // ?. checks if sf is null. If not null, calls Close().
            sf?.Close();

            // ?. checks if of is null. If not null, calls Close().
            of?.Close();
        }

        /// <summary>
        /// Parses the "A=.., R=.., G=.., B=.." part of Color.ToString output. A string without that
        /// pattern yields opaque black (255, 0, 0, 0), and a component above 255 makes FromArgb
        /// throw.
        /// </summary>
        public static Color DeserializeColorFromArgb(string colorString)
        {
            int alpha = 255;
            int red = 0;
            int green = 0;
            int blue = 0;

            Regex regex = new Regex("A=(\\d+), R=(\\d+), G=(\\d+), B=(\\d+)");
            Match match = regex.Match(colorString);

            if (match.Success)
            {
                alpha = int.Parse(match.Groups[1].Value);
                red = int.Parse(match.Groups[2].Value);
                green = int.Parse(match.Groups[3].Value);
                blue = int.Parse(match.Groups[4].Value);
            }

            return Color.FromArgb(alpha, red, green, blue);
        }

        private static void BringExistingInstanceToForeground()
        {
            // Find the window of the existing instance and bring it to the foreground
            string windowTitle = sf.Text;
            IntPtr existingInstance = FindWindow(null, windowTitle);

            if (existingInstance != IntPtr.Zero)
            {
                SetForegroundWindow(existingInstance);
            }
        }

        /// <summary>
        /// Mode 0 copies all groups, 1 copies text, 2 copies line and 3 copies hotkeys. Other
        /// values copy nothing. The flag only matters for modes 0 and 2.
        /// </summary>
        public static void OverwriteOverlayData(OverlayData overwriteThis, OverlayData usingThis, int all0_text1_line2_hotkey3, bool includeFocusPosition_Only2)
        {
            if (all0_text1_line2_hotkey3 == 0 || all0_text1_line2_hotkey3 == 1)
            {
                overwriteThis.tp.dtFontName = usingThis.tp.dtFontName;
                overwriteThis.tp.dtFontSize = usingThis.tp.dtFontSize;
                overwriteThis.tp.dtFontStyle = usingThis.tp.dtFontStyle;
                // After these assignments the Font and brushes are shared references, so disposing
                // them through one OverlayData affects the other.
                overwriteThis.tp.dtFont = usingThis.tp.dtFont;
                overwriteThis.tp.dtFontColor = usingThis.tp.dtFontColor;
                overwriteThis.tp.dtFontBrush = usingThis.tp.dtFontBrush;
                overwriteThis.tp.dtBackgroundColor = usingThis.tp.dtBackgroundColor;
                overwriteThis.tp.dtBackgroundBrush = usingThis.tp.dtBackgroundBrush;
                overwriteThis.tp.showText = usingThis.tp.showText;
            }
            if (all0_text1_line2_hotkey3 == 0 || all0_text1_line2_hotkey3 == 2)
            {
                overwriteThis.lp.lineWidth = usingThis.lp.lineWidth;
                overwriteThis.lp.lineColor = usingThis.lp.lineColor;
                // The pen is updated in place rather than replaced, so overwriteThis keeps its own
                // Pen object. This call must follow the two assignments above.
                overwriteThis.DirectSetting_LinePen();
                if (includeFocusPosition_Only2)
                {
                    overwriteThis.lp.focusPosition = usingThis.lp.focusPosition;
                }  
            }
            if (all0_text1_line2_hotkey3 == 0 || all0_text1_line2_hotkey3 == 3)
            {
                // A fresh set, so later edits to one object's hotkeys don't carry over to the
                // other.
                overwriteThis.hkp.hotkeySet = new HashSet<int>(usingThis.hkp.hotkeySet);
            }
        }
    }
}
