/*
 * Supplies plot colors from a fixed rotating queue of named colors, with a table keyed by name for
 * validation and lookup by name. Reset fills the queue in a set order and rebuilds the table from
 * it, so after construction the two hold the same colors. The front of the queue is the current
 * color. NextColor advances it one step, and the CurrentColor setter rotates until a wanted color
 * is at the front, so all callers share one position in the cycle. Colors returns a copy in the
 * present rotation order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ControLog
{
   //-----------------------------------------------------------------------------
   // ColorWheel
   // Purpose: Maintains a list of colors that are used when plotting data
   //-----------------------------------------------------------------------------
   public class ColorWheel
   {
      /// <summary>
      /// The front element is the current color. Rotating (dequeue then enqueue) moves through the
      /// cycle without losing entries, so the count stays at the 79 colors Reset adds.
      /// </summary>
      private Queue<Color>               m_colors = new Queue<Color>();
      /// <summary>
      /// Maps Color.Name to the Color. Keys come only from the queue contents, so a lookup by name
      /// succeeds just for colors in the wheel.
      /// </summary>
      private System.Collections.Hashtable m_lookup = new System.Collections.Hashtable();

      public ColorWheel()
      {
         Reset();
      }
      /// <summary>
      /// Restores the starting order and discards any earlier rotation, so CurrentColor is
      /// SaddleBrown again.
      /// </summary>
      public void Reset()
      {
         m_colors.Clear();

            m_colors.Enqueue(Color.SaddleBrown);
            m_colors.Enqueue(Color.DarkGoldenrod);
            m_colors.Enqueue(Color.DarkGreen);
            m_colors.Enqueue(Color.DarkKhaki);
            m_colors.Enqueue(Color.DarkMagenta);
            m_colors.Enqueue(Color.DarkOliveGreen);
            m_colors.Enqueue(Color.DarkOrange);
            m_colors.Enqueue(Color.DarkOrchid);
            m_colors.Enqueue(Color.DarkRed);
            m_colors.Enqueue(Color.DarkSalmon);
            m_colors.Enqueue(Color.DarkSeaGreen);
            m_colors.Enqueue(Color.DarkSlateBlue);
            m_colors.Enqueue(Color.DarkTurquoise);
            m_colors.Enqueue(Color.DarkViolet);
            m_colors.Enqueue(Color.DeepPink);
            m_colors.Enqueue(Color.DeepSkyBlue);
            m_colors.Enqueue(Color.DodgerBlue);
            m_colors.Enqueue(Color.Firebrick);
            m_colors.Enqueue(Color.ForestGreen);
            m_colors.Enqueue(Color.Fuchsia);
            m_colors.Enqueue(Color.Gainsboro);
            m_colors.Enqueue(Color.Gold);
            m_colors.Enqueue(Color.Goldenrod);
            m_colors.Enqueue(Color.Green);
            m_colors.Enqueue(Color.GreenYellow);
            m_colors.Enqueue(Color.HotPink);
            m_colors.Enqueue(Color.IndianRed);
            m_colors.Enqueue(Color.Indigo);
            m_colors.Enqueue(Color.Khaki);
            m_colors.Enqueue(Color.Lavender);
            m_colors.Enqueue(Color.LavenderBlush);
            m_colors.Enqueue(Color.LawnGreen);
            m_colors.Enqueue(Color.LightBlue);
            m_colors.Enqueue(Color.LightCoral);
            m_colors.Enqueue(Color.LightCyan);
            m_colors.Enqueue(Color.LightGoldenrodYellow);
            m_colors.Enqueue(Color.LightGreen);
            m_colors.Enqueue(Color.LightPink);
            m_colors.Enqueue(Color.LightSalmon);
            m_colors.Enqueue(Color.LightSeaGreen);
            m_colors.Enqueue(Color.LightSkyBlue);
            m_colors.Enqueue(Color.LightSteelBlue);
            m_colors.Enqueue(Color.Lime);
            m_colors.Enqueue(Color.LimeGreen);
            m_colors.Enqueue(Color.Magenta);
            m_colors.Enqueue(Color.Maroon);
            m_colors.Enqueue(Color.MediumAquamarine);
            m_colors.Enqueue(Color.MediumBlue);
            m_colors.Enqueue(Color.MediumOrchid);
            m_colors.Enqueue(Color.MediumPurple);
            m_colors.Enqueue(Color.MediumSeaGreen);
            m_colors.Enqueue(Color.MediumSlateBlue);
            m_colors.Enqueue(Color.MediumSpringGreen);
            m_colors.Enqueue(Color.MediumTurquoise);
            m_colors.Enqueue(Color.MediumVioletRed);
            m_colors.Enqueue(Color.MidnightBlue);
            m_colors.Enqueue(Color.MistyRose);
            m_colors.Enqueue(Color.Moccasin);
            m_colors.Enqueue(Color.NavajoWhite);
            m_colors.Enqueue(Color.Navy);
            m_colors.Enqueue(Color.Olive);
            m_colors.Enqueue(Color.OliveDrab);
            m_colors.Enqueue(Color.Orange);
            m_colors.Enqueue(Color.OrangeRed);
            m_colors.Enqueue(Color.Orchid);
            m_colors.Enqueue(Color.PaleGoldenrod);
            m_colors.Enqueue(Color.PaleGreen);
            m_colors.Enqueue(Color.PaleTurquoise);
            m_colors.Enqueue(Color.PaleVioletRed);
            m_colors.Enqueue(Color.PapayaWhip);
            m_colors.Enqueue(Color.PeachPuff);
            m_colors.Enqueue(Color.Peru);
            m_colors.Enqueue(Color.Pink);
            m_colors.Enqueue(Color.Plum);
            m_colors.Enqueue(Color.PowderBlue);
            m_colors.Enqueue(Color.Purple);
            m_colors.Enqueue(Color.Red);
            m_colors.Enqueue(Color.RosyBrown);
            m_colors.Enqueue(Color.RoyalBlue);


         // Rebuilt after the queue is filled. Hashtable.Add throws on a repeated key, so every
         // color enqueued above needs a distinct name.
         m_lookup.Clear();
         foreach(Color color in m_colors)
         {
            m_lookup.Add(color.Name, color);
         }
      }

      /// <summary>
      /// Determine if a particular color is avaialble in the wheel.
      /// </summary>
      /// <param name="color">Color being searched</param>
      /// <returns>TRUE if available, FALSE otherwise</returns>
      public Boolean ColorIsValid(Color color)
      {
         return m_lookup.Contains(color.Name);
      }

      /// <summary>
      /// Reading does not advance the wheel. Peek would throw on an empty queue, which Reset
      /// prevents.
      /// </summary>
      public Color CurrentColor
      {
         get { return m_colors.Peek(); }
         set { 
            if (ColorIsValid(value))
            {
               // Each pass that does not break rotates one step, with at most Count passes. For a
               // matching color the loop stops with it at the front. If no entry compares equal,
               // Count rotations bring the queue back to its starting order and leave the current
               // color unchanged. A name missing from the table skips the loop entirely.
               for (int index = 0; index < m_colors.Count; index++, m_colors.Enqueue(m_colors.Dequeue()))
               {
                  if (m_colors.Peek() == value)
                  {
                     break;
                  }
               }
            }
         }
      }

      public Color NextColor
      {
         // Advances first and then peeks, so the first call right after Reset returns
         // DarkGoldenrod, not SaddleBrown. Read CurrentColor to use the front color before
         // advancing.
         get { 
            m_colors.Enqueue(m_colors.Dequeue());
            return m_colors.Peek(); 
         }
      }

      /// <summary>
      /// Provide read-only access to list of colors
      /// </summary>
      public List<Color> Colors
      {
         get
         {  // clone copy so internal memory remains unchanged
            // Built in the current rotation order, starting from the current color. Changing this
            // list does not touch the queue.
            List<Color> results = new List<Color>();
            foreach(Color color in m_colors)
            {
               results.Add(color);
            }
            return results;
         }
      }

      /// <summary>
      /// Find the color in the color wheel based on a color name
      /// </summary>
      public Color GetColorByName(String name)
      {
         // A name not in the wheel yields White. Matching uses the exact string stored from
         // Color.Name, for example "DarkRed".
         Color results = Color.White;
         if (m_lookup.ContainsKey(name))
         {
            results = (Color)m_lookup[name];
         }
         return results;
      }
   }
}
