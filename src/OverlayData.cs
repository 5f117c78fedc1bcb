/*
 * Holds the overlay's text, line and hotkey settings in three struct fields, along with the Font,
 * Brush and Pen objects built from those raw values. Both constructors set the raw values first
 * and then build the drawing objects from them. The AreDifferent methods compare only the raw
 * values of one group against another instance, so a caller can tell which group changed.
 * DirectSetting_LinePen pushes lineColor and lineWidth into the existing Pen after they change.
 */
using System.Collections.Generic;
using System.Drawing;

// This class will be used to manage the
// process of sharing changes to various
// values through forms.
namespace MouseTrackerOverlay
{
    public class OverlayData
    {
        /// <summary>
        /// TextParts, LineParts and HotkeyParts are structs held in fields, so assigning a member
        /// such as tp.showText changes this instance in place rather than a copy.
        /// </summary>
        public TextParts tp;
        public LineParts lp;
        public HotkeyParts hkp;

        public OverlayData() {
            // TEXT
            tp.dtFontName = "Arial";
            tp.dtFontSize = 24;
            tp.dtFontStyle = FontStyle.Regular;
            // Built only after name, size and style are set; with these defaults it is 24-point
            // regular Arial.
            tp.dtFont = new Font(tp.dtFontName, tp.dtFontSize, tp.dtFontStyle);
            tp.dtFontColor = Color.Lime;
            tp.dtFontBrush = new SolidBrush(tp.dtFontColor);
            tp.dtBackgroundColor = Color.Black;
            tp.dtBackgroundBrush = new SolidBrush(tp.dtBackgroundColor);
            tp.showText = true;

            // LINE
            lp.lineWidth = 5;
            lp.lineColor = Color.Red;
            lp.linePen = new Pen(lp.lineColor, lp.lineWidth);
            lp.focusPosition = new Point(0, 0);

            // HOTKEY
            hkp.hotkeySet = new HashSet<int> { (int)Keys.LControlKey };
        }

        /// <summary>
        /// Copies each argument, making a new HashSet from hs so later changes to the caller's set
        /// do not reach this one, then derives the Font, brushes and Pen last, because they read
        /// the fields set first.
        /// </summary>
        public OverlayData(string fn,
                           int fsz,
                           FontStyle fst,
                           Color fc,
                           Color bgc,
                           bool st,
                           int lw,
                           Color lc,
                           HashSet<int> hs,
                           Point p)
        {
            // TEXT
            tp.dtFontName = fn;
            tp.dtFontSize = fsz;
            tp.dtFontStyle = fst;
            tp.dtFontColor = fc;
            tp.dtBackgroundColor = bgc;
            tp.showText = st;

            // LINE
            lp.lineWidth = lw;
            lp.lineColor = lc;

            // HOTKEY
            hkp.hotkeySet = new HashSet<int>(hs);

            // CALCULATED VALUES
            lp.focusPosition = p;
            tp.dtFont = new Font(tp.dtFontName, tp.dtFontSize, tp.dtFontStyle);
            tp.dtFontBrush = new SolidBrush(tp.dtFontColor);
            tp.dtBackgroundBrush = new SolidBrush(tp.dtBackgroundColor);
            lp.linePen = new Pen(lp.lineColor, lp.lineWidth);
        }

        public bool AreDifferentTexts(OverlayData other)
        {
            // Compares raw text values only; dtFont and the two brushes are left out, as the
            // constructors derive them from these values.
            return this.tp.dtFontName != other.tp.dtFontName
                || this.tp.dtFontSize != other.tp.dtFontSize
                || this.tp.dtFontStyle != other.tp.dtFontStyle
                || this.tp.dtFontColor != other.tp.dtFontColor
                || this.tp.dtBackgroundColor != other.tp.dtBackgroundColor
                || this.tp.showText != other.tp.showText;
        }

        public bool AreDifferentLines(OverlayData other)
        {
            // A moved focusPosition alone counts as a change; for example, (0,0) against (10,5)
            // returns true even when width and color match.
            return this.lp.lineWidth != other.lp.lineWidth || this.lp.lineColor != other.lp.lineColor || this.lp.focusPosition != other.lp.focusPosition;
        }

        /// <summary>
        /// SetEquals ignores order, so {a, b} against {b, a} counts as equal and this returns
        /// false.
        /// </summary>
        public bool AreDifferentHotkeys(OverlayData other)
        {
            // Assess the values of the Sets
            return !this.hkp.hotkeySet.SetEquals(other.hkp.hotkeySet);
        }

        /// <summary>
        /// Changes the existing Pen instead of creating a new one, so every holder of this Pen
        /// reference sees the new color and width; OverwriteOverlayData calls this right after
        /// copying lineWidth and lineColor.
        /// </summary>
        public void DirectSetting_LinePen()
        {
            lp.linePen.Color = lp.lineColor;
            lp.linePen.Width = lp.lineWidth;
        }

        public struct TextParts
        {
            public string dtFontName;
            public int dtFontSize;
            public FontStyle dtFontStyle;
            public Font dtFont;
            public Color dtFontColor;
            public Brush dtFontBrush;
            public Color dtBackgroundColor;
            public Brush dtBackgroundBrush;
            public bool showText;
        }

        public struct LineParts
        {
            public int lineWidth;
            public Color lineColor;
            public Pen linePen;
            public Point focusPosition;
        }

        /// <summary>
        /// Keys are stored as the int values of the Keys enum, as with LControlKey in the default
        /// constructor.
        /// </summary>
        public struct HotkeyParts
        {
            // This Set holds the hotkeys that will
            // be used to toggle the display of
            // the mouse position overlay window.
            public HashSet<int> hotkeySet;
        }
    }
}
