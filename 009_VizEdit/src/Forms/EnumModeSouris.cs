namespace VizEdit.Forms
{
    /// <summary>
    /// Mouse modes of the display toolbar, passed to PontVizEdit.SetModeSouris as a short. The
    /// values are those PanelView tests on GetModeSouris: 0 pan, 1 zoom, 2 zoom rectangle.
    /// </summary>
    public enum EnumModeSouris : short
    {
        MouseTranslate = 0,
        MouseZoom = 1,
        MouseZoomRectangle = 2
    }
}
