/*
 * Provides an eight-entry palette of saturated colours that can be picked in a cycle by index, and
 * a helper that scales a colour's brightness.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MyGraphics
{
	internal class BveToolColor
	{
		public int[,] penColor = new int[,]
		{
			{
				255,
				0,
				0
			},
			{
				255,
				128,
				0
			},
			{
				255,
				255,
				0
			},
			{
				0,
				255,
				0
			},
			{
				0,
				255,
				255
			},
			{
				0,
				0,
				255
			},
			{
				128,
				0,
				255
			},
			{
				255,
				0,
				255
			}
		};
		public static Color[] Default = new Color[]
		{
			Color.FromArgb(255, 0, 0),
			Color.FromArgb(255, 128, 0),
			Color.FromArgb(255, 255, 0),
			Color.FromArgb(0, 255, 0),
			Color.FromArgb(0, 255, 255),
			Color.FromArgb(0, 0, 255),
			Color.FromArgb(128, 0, 255),
			Color.FromArgb(255, 0, 255)
		};
		public static Color GetColor(int index)
		{
			// A negative index uses its absolute value and any index wraps every 8 entries, so -3
			// and 11 both give entry 3.
			return BveToolColor.Default[Math.Abs(index) % 8];
		}
	}
	internal class Utility
	{
		public static Color ConvertColorBrightness(Color color, double rate)
		{
			Color result;
			// A rate of zero or less yields black with alpha 0, which is fully transparent. Any
			// other rate gives an opaque colour, because three-argument FromArgb sets alpha to 255
			// and the input's alpha is not carried over.
			if (rate <= 0.0)
			{
				result = Color.FromArgb(0, 0, 0, 0);
			}
			else
			{
				// Each channel is rounded to the nearest integer and only capped at the top, since
				// rate is positive here. For example, R 200 at rate 1.5 gives 300, which becomes
				// 255.
				int r = (int)(color.R * rate + 0.5);
				int g = (int)(color.G * rate + 0.5);
				int b = (int)(color.B * rate + 0.5);
				if (r > 255)
				{
					r = 255;
				}
				if (g > 255)
				{
					g = 255;
				}
				if (b > 255)
				{
					b = 255;
				}
				result = Color.FromArgb(r, g, b);
			}
			return result;
		}
	}
}
