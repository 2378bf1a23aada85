/*
 * Lets tests call a control's protected handlers by reflection, with left-button mouse arguments
 * where needed, and builds solid bitmaps. The assembly attribute runs all test classes one at a
 * time, since they share static program state such as ReleaseInfo's fields and the user settings.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VideoConVerterApp.Tests
{
    /// <summary>Raises a control's protected mouse and click handlers as a real event would.</summary>
    static class TestUtil
    {
        public static void Raise(Control c, string onMethod, EventArgs e)
        {
            // The method is matched by name and by the exact runtime type of e, so a
            // MouseEventArgs finds the overload that takes MouseEventArgs.
            c.GetType().GetMethod(onMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(c, new object[] { e });
        }

        public static void Mouse(Control c, string onMethod, int x, int y)
        {
            // A single left click (count 1) with no wheel delta.
            Raise(c, onMethod, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        public static Bitmap Solid(Color color, int w = 14, int h = 14)
        {
            Bitmap b = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(b))
                g.Clear(color);
            return b;
        }
    }
}
