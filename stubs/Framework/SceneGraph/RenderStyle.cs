// Stand-in for the host's graphics render style names (Melmedex.Graphics.Data.RenderStyle): the
// line styles the add-in lists. Not the real host.
namespace Melmedex.Graphics.Data.RenderStyle
{
    public enum LineStyles
    {
        Solid,
        Dash,
        Dot,
        LongDash,
        DotDash,
        DotDotDash
    }
}
