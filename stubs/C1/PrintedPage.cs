// Part of the stand-in replacement for the ComponentOne controls: how the chart and the grid draw
// onto a printed page.
using System;
using System.Drawing;

namespace C1.Win
{
    internal static class PrintedPage
    {
        // Mono's libgdiplus scales lines to a printer's page unit (1/100 inch) but places text in
        // the device's own units, so printed texts would stray from their lines. Under Mono the page
        // is drawn as on the screen instead, three pixels to the unit, and that picture onto the page.
        internal static void Draw(Graphics graphics, Rectangle bounds, Action<Graphics> draw)
        {
            if (graphics.PageUnit == GraphicsUnit.Pixel || Type.GetType("Mono.Runtime") == null)
            {
                draw(graphics);
                return;
            }
            using (Bitmap picture = new Bitmap(bounds.Width * 3, bounds.Height * 3))
            {
                picture.SetResolution(100, 100);
                using (Graphics g = Graphics.FromImage(picture))
                {
                    g.Clear(Color.White);
                    g.ScaleTransform(3, 3);
                    g.TranslateTransform(-bounds.X, -bounds.Y);
                    draw(g);
                }
                graphics.DrawImage(picture, bounds);
            }
        }
    }
}
