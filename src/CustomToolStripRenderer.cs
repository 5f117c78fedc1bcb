namespace MouseTrackerOverlay
{
    /// <summary>
    /// Keeps the tray menu's items in the menu's current colours while the pointer is over them,
    /// instead of the renderer's own highlight.
    /// </summary>
    public class CustomToolStripRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(e.Item.BackColor))
                e.Graphics.FillRectangle(brush, new Rectangle(Point.Empty, e.Item.Size));
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            e.TextColor = e.Item.ForeColor;
            base.OnRenderItemText(e);
        }
    }
}
