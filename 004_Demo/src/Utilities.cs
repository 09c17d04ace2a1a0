/*
 * Supplies the brush palettes the demo charts use for series fills and outlines. GetGradientFills
 * and GetGradientStrokes each build eight brushes, one per palette slot, and MultipleSeries pairs
 * slot i of the fills with slot i of the strokes. Their shorter overloads only supply defaults: a
 * horizontal gradient and full opacity. GetFills and GetStrokes return fixed lists of eight solid,
 * opaque brushes. Every call creates new brush objects, so each caller gets its own list.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Demo
{
    public class Utilities
    {
        /// <summary>
        /// Horizontal, fully opaque gradients, the same as calling GetGradientFills(false, 255).
        /// </summary>
        public static List<Brush> GetGradientFills()
        {
            return GetGradientFills(false);
        }

        public static List<Brush> GetGradientFills(bool vertical)
        {
            return GetGradientFills(vertical, 255);
        }

        /// <summary>
        /// Returns exactly eight LinearGradientBrush objects, and callers index them 0..7 without
        /// checking bounds, so the count must stay at eight unless those callers change too.
        /// transparency is the alpha byte of both gradient stops: 255 is opaque and 0 is invisible,
        /// and MultipleSeries passes 170 for its line fills.
        /// </summary>
        public static List<Brush> GetGradientFills(bool vertical, byte transparency)
        {
            List<Brush> fills = new List<Brush>();
            for (int i = 0; i < 8; i++)
            {
                LinearGradientBrush brush = new LinearGradientBrush();
                // Start and end points are in the brush's relative bounding-box coordinates by
                // default, so (0,0) to (1,0) runs the gradient left to right across the shape, and
                // (0,0) to (0,1) runs it top to bottom.
                brush.StartPoint = new Point(0, 0);
                if (vertical)
                {
                    brush.EndPoint = new Point(0, 1);
                }
                else
                {
                    brush.EndPoint = new Point(1, 0);
                }

                // Each index assigns its own pair of colors, and the if chain covers every value
                // of i from 0 to 7, so neither default color reaches a gradient stop.
                Color color1 = new Color();
                Color color2 = new Color();
                if (i == 0)
                {
                    color1 = Color.FromArgb(transparency, 0xBD, 0xFC, 0xBD);
                    color2 = Color.FromArgb(transparency, 0x91, 0xBF, 0x8D);
                }
                if (i == 1)
                {
                    color1 = Color.FromArgb(transparency, 0xFF, 0xDE, 0xBE);
                    color2 = Color.FromArgb(transparency, 0xFF, 0xC2, 0x84);
                }
                if (i == 2)
                {
                    color1 = Color.FromArgb(transparency, 0xBC, 0xBD, 0xFA);
                    color2 = Color.FromArgb(transparency, 0x74, 0x83, 0x95);
                }
                if (i == 3)
                {
                    color1 = Color.FromArgb(transparency, 0xEB, 0xB5, 0xEB);
                    color2 = Color.FromArgb(transparency, 0xC2, 0x06, 0xC2);
                }
                if (i == 4)
                {
                    color1 = Color.FromArgb(transparency, 0xF5, 0xF4, 0xDA);
                    color2 = Color.FromArgb(transparency, 0xEE, 0xE9, 0xAD);
                }
                if (i == 5)
                {
                    color1 = Color.FromArgb(transparency, 0xAB, 0xEA, 0xEA);
                    color2 = Color.FromArgb(transparency, 0x62, 0xA1, 0xA3);
                }
                if (i == 6)
                {
                    color1 = Color.FromArgb(transparency, 0xFC, 0xD6, 0xA5);
                    color2 = Color.FromArgb(transparency, 0xAC, 0x86, 0x55);
                }
                if (i == 7)
                {
                    color1 = Color.FromArgb(transparency, 0x5B, 0xE8, 0xFF);
                    color2 = Color.FromArgb(transparency, 0x5B, 0x90, 0xFF);
                }
                // color1 sits at offset 0, the start point, and color2 at offset 1, the end point,
                // with the colors blended in between.
                brush.GradientStops.Add(new GradientStop(color1, 0));
                brush.GradientStops.Add(new GradientStop(color2, 1));
                fills.Add(brush);
            }

            return fills;
        }

        public static List<Brush> GetGradientStrokes()
        {
            return GetGradientStrokes(255);
        }

        /// <summary>
        /// Eight solid outline brushes whose slot i matches slot i of GetGradientFills;
        /// transparency is the alpha byte, as it is for the fills.
        /// </summary>
        public static List<Brush> GetGradientStrokes(byte transparency)
        {
            List<Brush> brushes = new List<Brush>();
            for (int i = 0; i < 8; i++)
            {
                // Would stay null only for an index outside 0..7, which the loop never produces.
                SolidColorBrush brush = null;
                if (i == 0)
                {
                    brush = new SolidColorBrush(Color.FromArgb(transparency, 0x5F, 0x8D, 0x5B));
                }
                if (i == 1)
                {
                    brush = new SolidColorBrush(Color.FromArgb(transparency, 0xCD, 0x90, 0x52));
                }
                if (i == 2)
                {
                    brush = new SolidColorBrush(Color.FromArgb(transparency, 0x42, 0x51, 0x63));
                }
                if (i == 3)
                {
                    brush = new SolidColorBrush(Color.FromArgb(transparency, 0x90, 0x01, 0x90));
                }
                if (i == 4)
                {
                    brush = new SolidColorBrush(Color.FromArgb(transparency, 0xBC, 0xB7, 0x7B));
                }
                if (i == 5)
                {
                    brush = new SolidColorBrush(Color.FromArgb(transparency, 0x30, 0x6F, 0x71));
                }
                if (i == 6)
                {
                    brush = new SolidColorBrush(Color.FromArgb(transparency, 0x7A, 0x54, 0x23));
                }
                if (i == 7)
                {
                    brush = new SolidColorBrush(Color.FromArgb(transparency, 0x29, 0x5E, 0xCD));
                }

                brushes.Add(brush);
            }
            return brushes;
        }

        /// <summary>
        /// Eight opaque solid brushes in a fixed order, newly created on each call.
        /// </summary>
        public static List<Brush> GetFills()
        {
            List<Brush> fills = new List<Brush>(
                    new Brush[] { new SolidColorBrush(Color.FromArgb(255, 0xDF, 0x73, 0x66)),
                                  new SolidColorBrush(Color.FromArgb(255, 0xAA, 0xA4, 0x62)), 
                                  new SolidColorBrush(Color.FromArgb(255, 0xC5, 0xAF, 0xC5)), 
                                  new SolidColorBrush(Color.FromArgb(255, 0xA9, 0xBF, 0xD5)), 
                                  new SolidColorBrush(Color.FromArgb(255, 0x85, 0xAD, 0x82)), 
                                  new SolidColorBrush(Color.FromArgb(255, 0x6B, 0x78, 0x86)),
                                  new SolidColorBrush(Color.FromArgb(255, 0xD5, 0xCC, 0x7D)),
                                  new SolidColorBrush(Color.FromArgb(255, 0xDA, 0x93, 0x56)) });
            return fills;
        }

        /// <summary>
        /// Eight opaque brushes that all share one color, so every index gives the same outline
        /// color.
        /// </summary>
        public static List<Brush> GetStrokes()
        {
            List<Brush> strokes = new List<Brush>(
                   new Brush[] { new SolidColorBrush(Color.FromArgb(255, 50, 50, 50)),
                                 new SolidColorBrush(Color.FromArgb(255, 50, 50, 50)),
                                 new SolidColorBrush(Color.FromArgb(255, 50, 50, 50)),
                                 new SolidColorBrush(Color.FromArgb(255, 50, 50, 50)),
                                 new SolidColorBrush(Color.FromArgb(255, 50, 50, 50)),
                                 new SolidColorBrush(Color.FromArgb(255, 50, 50, 50)),
                                 new SolidColorBrush(Color.FromArgb(255, 50, 50, 50)),
                                 new SolidColorBrush(Color.FromArgb(255, 50, 50, 50))});
            return strokes;
        }
    }
}
