/*
 * Assigns each chart line a color and a line style from fixed palettes, so that a line index maps
 * to a distinct pair. It can also find the lowest unused index and map a rendered color back to
 * its palette position. UniqueColor and UniqueLineStyle together step through 7 colors times 6
 * styles, giving 42 distinct pairs before any pair repeats.
 */
using System.Collections.Generic;
using System.Linq;
using Melmedex.Graphics.Data.RenderStyle;
using Melviren.SceneGraph.Components;
using Melmedex.Utilities;

namespace Melmedex.Fluent.Data;
public static class ChartUtilities
{
    internal static readonly int[] RED = new int[3] { 255, 0, 0 };
    internal static readonly int[] GREEN = new int[3] { 0, 255, 0 };
    internal static readonly int[] BLUE = new int[3] { 0, 0, 255 };
    internal static readonly int[] BLACK = new int[3];
    internal static readonly int[] PURPLE = new int[3] { 255, 0, 255 };
    internal static readonly int[] CYAN = new int[3] { 0, 255, 255 };
    internal static readonly int[] YELLOW = new int[3] { 255, 255, 0 };
    /// <summary>
    /// Palette order fixes which color a line index gets. Index 0 is red, 1 is blue and 2 is green.
    /// </summary>
    internal static readonly List<int[]> Colors = new() { RED, BLUE, GREEN, BLACK, PURPLE, CYAN, YELLOW };
    internal static readonly List<LineStyles> DefaultLineStyles = new List<LineStyles>
        { LineStyles.Solid, LineStyles.Dash, LineStyles.Dot, LineStyles.LongDash, LineStyles.DotDash, LineStyles.DotDotDash };
    /// <summary>
    /// Kept in the same order as DefaultLineStyles, so one index picks the matching pattern in
    /// either list.
    /// </summary>
    internal static readonly List<LinePattern> SceneLineStyles = new List<LinePattern>
        { LinePattern.Solid, LinePattern.Dash, LinePattern.Dot, LinePattern.LongDash, LinePattern.DotDash, LinePattern.DotDotDash };
    public static int UniqueColor(int lineIndex)
    {
        return lineIndex % Colors.Count;
    }

    public static int UniqueLineStyle(int lineIndex)
    {
        int default_line_style_index;
        int quotient = System.Math.DivRem(lineIndex, Colors.Count, out default_line_style_index);
        return quotient % DefaultLineStyles.Count;
    }

    /// <summary>
    /// colorIndex must be between 0 and 6, or the list indexer throws.
    /// </summary>
    public static IEnumerable<Color> GetColor(int colorIndex)
    {
        int[] color = Colors[colorIndex];
        return new List<Color>
        {
            new Color(color[0], color[1], color[2])
        };
    }

    /// <summary>
    /// Returns the smallest value from 0 to maxValue + 1 that is absent from currList. For {0, 1,
    /// 3} with maxValue 3, it returns 2. If every value in that range is present, it falls back to
    /// 0.
    /// </summary>
    public static int FirstValueNotInList(List<int> currList, int maxValue)
    {
        int firstClosestValue = 0;
        for (int possibleVal = 0; possibleVal <= maxValue + 1; possibleVal++)
        {
            int index = currList.IndexOf(possibleVal);
            if (index == -1)
            {
                firstClosestValue = possibleVal;
                break;
            }
        }
        return firstClosestValue;
    }

    public static int GetMatchingColorIndex(Color currColor)
    {
        // Scaling truncates each channel, so a channel of 0.999 becomes 254 and fails to match; -1
        // means no palette entry matched.
        int[] rgbVals = new int[3] { (int)(255.0 * currColor.RedF), (int)(255.0 * currColor.GreenF), (int)(255.0 * currColor.BlueF) };
        int currIndex = -1;
        for (int k = 0; k < Colors.Count; k++)
        {
            if (rgbVals[0] == Colors[k][0] && rgbVals[1] == Colors[k][1] && rgbVals[2] == Colors[k][2])
            {
                currIndex = k;
                break;
            }
        }
        return currIndex;
    }
}
