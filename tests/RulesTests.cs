using Xunit;

namespace MouseTrackerOverlay.Tests
{
    /// <summary>
    /// The rules that every job rests on: what counts as a change, how one group of settings is
    /// copied onto another, and how a saved colour is read back.
    /// </summary>
    [Collection("Program")]
    public class RulesTests
    {
        private static OverlayData Custom(Point focus, params int[] hotkeys)
        {
            return new OverlayData("Courier New", 12, FontStyle.Bold, Color.Blue, Color.White, false, 9, Color.Green, new HashSet<int>(hotkeys), focus);
        }

        [Fact]
        public void DifferencesAreFoundPerGroup()
        {
            OverlayData a = new OverlayData();
            OverlayData b = new OverlayData();
            Assert.False(a.AreDifferentTexts(b) || a.AreDifferentLines(b) || a.AreDifferentHotkeys(b));

            b.tp.showText = false;
            b.lp.focusPosition = new Point(3, 4);
            Assert.True(a.AreDifferentTexts(b));
            Assert.True(a.AreDifferentLines(b));
            Assert.False(a.AreDifferentHotkeys(b));

            // Hotkeys compare as sets, whatever order the keys went down in
            Assert.False(Custom(Point.Empty, 162, 65).AreDifferentHotkeys(Custom(Point.Empty, 65, 162)));
            Assert.True(Custom(Point.Empty, 162).AreDifferentHotkeys(Custom(Point.Empty, 162, 65)));
        }

        [Theory]
        [InlineData(0, true, true, true, true, true)]
        [InlineData(0, false, true, true, false, true)]
        [InlineData(1, true, true, false, false, false)]
        [InlineData(2, true, false, true, true, false)]
        [InlineData(2, false, false, true, false, false)]
        [InlineData(3, true, false, false, false, true)]
        [InlineData(4, true, false, false, false, false)]
        public void OverwriteCopiesTheChosenGroups(int mode, bool withFocus, bool text, bool line, bool focus, bool hotkeys)
        {
            OverlayData target = new OverlayData();
            Pen targetPen = target.lp.linePen;
            OverlayData source = Custom(new Point(7, 8), 65, 66);

            Program.OverwriteOverlayData(target, source, mode, withFocus);

            Assert.Equal(text, !target.AreDifferentTexts(source));
            Assert.Equal(text, target.tp.dtFont == source.tp.dtFont);
            Assert.Equal(line, target.lp.lineWidth == 9 && target.lp.lineColor == Color.Green);
            Assert.Equal(focus, target.lp.focusPosition == new Point(7, 8));
            Assert.Equal(hotkeys, !target.AreDifferentHotkeys(source));

            // The target keeps its own pen, brought up to date, and a set of its own
            Assert.Same(targetPen, target.lp.linePen);
            Assert.Equal(line ? Color.Green.ToArgb() : Color.Red.ToArgb(), target.lp.linePen.Color.ToArgb());
            Assert.Equal(line ? 9 : 5, target.lp.linePen.Width);
            Assert.NotSame(source.hkp.hotkeySet, target.hkp.hotkeySet);
        }

        [Fact]
        public void SavedColourTextIsReadBack()
        {
            Assert.Equal(Color.FromArgb(128, 1, 2, 3), Program.DeserializeColorFromArgb("Color [A=128, R=1, G=2, B=3]"));
            // Text without the pattern, such as a colour saved by name, gives opaque black
            Assert.Equal(Color.FromArgb(255, 0, 0, 0), Program.DeserializeColorFromArgb("Color [Lime]"));
        }
    }
}
