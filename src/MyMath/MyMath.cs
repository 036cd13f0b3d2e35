/*
 * Collects independent numeric helpers: HSV and RGB conversion on a 0..1 scale, Lanczos resampling
 * of a sample array, and combinators that build Func<double, double> curves from other curves or
 * from a sorted table. It also has integer rasterizers for lines, ellipses and rational Bézier
 * segments, plus a few physics formulas. The rasterizers chain together. A rotated ellipse is
 * reduced to a bounding box plus a skew term, then drawn either as a plain ellipse or as four
 * Bézier arcs. A Bézier arc whose stepping loop stops early is finished as a straight line. Each
 * rasterizer returns a new list of points.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace MyMath
{
	/// <summary>
	/// Holds hue, saturation and value, all in 0..1 units. The setters clamp S and V to that range
	/// and reduce H with a modulo.
	/// </summary>
	internal struct HsvColor
	{
		private double hue;
		private double saturation;
		private double value;

		public double H
		{
			get
			{
				return this.hue;
			}
			set
			{
				if (value < 0.0)
				{
					// A negative hue keeps its sign under this modulo, so -1.3 becomes -0.3; a hue
					// of 1.5 becomes 0.5 in the next branch.
					this.hue = value % -1.0;
					return;
				}
				if (value > 1.0)
				{
					this.hue = value % 1.0;
					return;
				}
				this.hue = value;
			}
		}

		public double S
		{
			get
			{
				return this.saturation;
			}
			set
			{
				if (value < 0.0)
				{
					this.saturation = 0.0;
					return;
				}
				if (value > 1.0)
				{
					this.saturation = 1.0;
					return;
				}
				this.saturation = value;
			}
		}

		public double V
		{
			get
			{
				return this.value;
			}
			set
			{
				if (value < 0.0)
				{
					this.value = 0.0;
					return;
				}
				if (value > 1.0)
				{
					this.value = 1.0;
					return;
				}
				this.value = value;
			}
		}
		public static MyMath.HsvColor FromColor(Color color)
		{
			return FromRgb(color.R, color.G, color.B);
		}
		/// <summary>
		/// Takes channels on the 0..255 scale and divides each by 255 before finding the largest
		/// and smallest channel.
		/// </summary>
		public static MyMath.HsvColor FromRgb(double r, double g, double b)
		{
			r /= 255.0;
			g /= 255.0;
			b /= 255.0;
			double max = r;
			if (g > max)
			{
				max = g;
			}
			if (b > max)
			{
				max = b;
			}
			double min = r;
			if (g < min)
			{
				min = g;
			}
			if (b < min)
			{
				min = b;
			}
			// At first, hue holds the chroma (max - min). A grey input leaves it at 0, so every
			// grey gets hue 0.
			double hue = max - min;
			if (hue > 0.0)
			{
				// The dominant channel selects a sextant offset of 0, 2 or 4, and adding 6 keeps
				// red-dominant hues non-negative. For pure green (0, 255, 0), hue is 2 + 0 = 2,
				// which the division by 6 turns into 0.333.
				if (max == r)
				{
					hue = (g - b) / hue;
					if (hue < 0.0)
					{
						hue += 6.0;
					}
				}
				else
				{
					if (max == g)
					{
						hue = 2.0 + (b - r) / hue;
					}
					else
					{
						hue = 4.0 + (r - g) / hue;
					}
				}
			}
			hue /= 6.0;
			double saturation = max - min;
			// Black (max 0) keeps saturation 0 instead of dividing by zero.
			if (max != 0.0)
			{
				saturation /= max;
			}
			return new MyMath.HsvColor
			{
				H = hue, 
				S = saturation, 
				V = max
			};
		}
	}
	internal class ColorManager
	{
		/// <summary>
		/// A hue outside 0..1 is folded back by modulo; a negative hue is negated first, so -0.25
		/// acts as 0.25. Saturation and value are clamped to 0..1.
		/// </summary>
		public static Color HsvToRgb(double h, double s, double v)
		{
			if (h < 0.0)
			{
				h = -h % 1.0;
			}
			if (h > 1.0)
			{
				h %= 1.0;
			}
			if (s < 0.0)
			{
				s = 0.0;
			}
			else
			{
				if (s > 1.0)
				{
					s = 1.0;
				}
			}
			if (v < 0.0)
			{
				v = 0.0;
			}
			else
			{
				if (v > 1.0)
				{
					v = 1.0;
				}
			}
			double r = v;
			double g = v;
			double b = v;
			h *= 6.0;
			// The scaled hue selects one of six sectors and the fraction within it. A hue of
			// exactly 1.0 gives sector 6, which falls to the default case and matches sector 0
			// with fraction 0, so s = 1 gives pure red.
			int sector = (int)h;
			double fraction = h - sector;
			switch (sector)
			{
			case 0:
			default:
				g *= 1.0 - s * (1.0 - fraction);
				b *= 1.0 - s;
				break;
			case 1:
				r *= 1.0 - s * fraction;
				b *= 1.0 - s;
				break;
			case 2:
				r *= 1.0 - s;
				b *= 1.0 - s * (1.0 - fraction);
				break;
			case 3:
				r *= 1.0 - s;
				g *= 1.0 - s * fraction;
				break;
			case 4:
				r *= 1.0 - s * (1.0 - fraction);
				g *= 1.0 - s;
				break;
			case 5:
				g *= 1.0 - s;
				b *= 1.0 - s * fraction;
				break;
			}
			// Adding 0.5 before the truncation rounds to nearest, so 1.0 maps to 255 and 0 to 0.
			return Color.FromArgb((int)(r * 255.0 + 0.5), (int)(g * 255.0 + 0.5), (int)(b * 255.0 + 0.5));
		}
	}
	public static class Lanczos
	{
		/// <summary>
		/// Computes sin(πx)/(πx), with the value at 0 set to its limit of 1.
		/// </summary>
		public static double NormalizedSinc(double x)
		{
			if (x == 0.0)
			{
				return 1.0;
			}
			return Math.Sin(x * Math.PI) / (x * Math.PI);
		}

		/// <summary>
		/// Equals sinc(x)·sinc(x/a) and applies no cutoff itself. Resample only evaluates it for
		/// arguments in [-a, a).
		/// </summary>
		public static double LanczosKernel(double x, int a)
		{
			if (x == 0.0)
			{
				return 1.0;
			}
			return a * Math.Sin(x * Math.PI) * Math.Sin(x * Math.PI / a) / Math.Pow(x * Math.PI, 2.0);
		}

		/// <summary>
		/// Sums 2a samples around x, each weighted by the kernel, at indexes (int)x - a + 1 through
		/// (int)x + a. For example, a = 2 and x = 5.3 reads s[4]..s[7] with kernel arguments 1.3,
		/// 0.3, -0.7 and -1.7.
		/// </summary>
		public static double Resample(double x, double[] s, int a)
		{
			double fraction = x % 1.0;
			double sum = 0.0;
			for (int i = 0; i < a * 2; i++)
			{
				int index = (int)x - a + 1 + i;
				// A tap whose index falls outside s throws and is caught, so it adds nothing, and
				// sums near either end use fewer samples.
				try
				{
					sum += s[index] * Lanczos.LanczosKernel(fraction - (-(double)a + 1 + i), a);
				}
				catch
				{
				}
			}
			return sum;
		}
	}
	public static class FuncManager
	{
		/// <summary>
		/// Expects the list sorted ascending by the default comparer and moves lo toward the first
		/// item not less than value. The final check moves lo one step if it still points at a
		/// smaller item, so a list whose items are all smaller yields Count.
		/// </summary>
		private static int BinarySearch<T>(IList<T> list, T value)
		{
			if (list == null)
			{
				throw new ArgumentNullException("list");
			}
			Comparer<T> comparer = Comparer<T>.Default;
			int lo = 0;
			int hi = list.Count - 1;
			while (lo < hi)
			{
				int mid = (hi + lo) / 2;
				if (comparer.Compare(list[mid], value) < 0)
				{
					lo = mid + 1;
				}
				else
				{
					hi = mid - 1;
				}
			}
			if (comparer.Compare(list[lo], value) < 0)
			{
				lo++;
			}
			return lo;
		}
		/// <summary>
		/// Runs the search over the keys, which SortedList keeps in ascending order.
		/// </summary>
		public static int FindFirstIndexGreaterThanOrEqualTo<T, U>(this SortedList<T, U> sortedList, T key)
		{
			return MyMath.FuncManager.BinarySearch<T>(sortedList.Keys, key);
		}
		public static Func<double, double> Compose(Func<double, double> f, Func<double, double> g)
		{
			// f runs first and g receives its output.
			return (double z) => g.Invoke(f.Invoke(z));
		}
		/// <summary>
		/// Folds the functions left to right at each z. smaller[i] chooses the min (true) or the
		/// max (false) of the running result and f[i + 1], so [a, b, c] with [true, false, _] gives
		/// max(min(a, b), c), and the last flag is never read. Mismatched counts or an empty list
		/// yield the constant 0 function.
		/// </summary>
		public static Func<double, double> Compare(List<Func<double, double>> f, List<bool> smaller)
		{
			Func<double, double> result;
			if (f.Count != smaller.Count)
			{
				result = ((double z) => 0.0);
			}
			else
			{
				if (f.Count == 0)
				{
					result = ((double z) => 0.0);
				}
				else
				{
					if (f.Count == 1)
					{
						result = f[0];
					}
					else
					{
						result = delegate(double z)
						{
							double folded = f[0].Invoke(z);
							for (int i = 0; i < f.Count - 1; i++)
							{
								double next = f[i + 1].Invoke(z);
								if (smaller[i])
								{
									if (folded > next)
									{
										folded = next;
									}
								}
								else
								{
									if (folded < next)
									{
										folded = next;
									}
								}
							}
							return folded;
						};
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Gives the pointwise maximum, evaluating both f and g on every call.
		/// </summary>
		public static Func<double, double> CompareLarge(Func<double, double> f, Func<double, double> g)
		{
			return delegate(double z)
			{
				double fValue = f.Invoke(z);
				double gValue = g.Invoke(z);
				double result;
				if (fValue > gValue)
				{
					result = fValue;
				}
				else
				{
					result = gValue;
				}
				return result;
			};
		}
		/// <summary>
		/// Gives the pointwise minimum, evaluating both f and g on every call.
		/// </summary>
		public static Func<double, double> CompareSmall(Func<double, double> f, Func<double, double> g)
		{
			return delegate(double z)
			{
				double fValue = f.Invoke(z);
				double gValue = g.Invoke(z);
				double result;
				if (fValue < gValue)
				{
					result = fValue;
				}
				else
				{
					result = gValue;
				}
				return result;
			};
		}
		/// <summary>
		/// Uses f below jointMinX, g above jointMaxX, and a linear crossfade between them. For
		/// example, with the joint spanning 0..10, z = 2.5 gives 0.75·f + 0.25·g.
		/// </summary>
		public static Func<double, double> Join(Func<double, double> f, Func<double, double> g, double jointMinX, double jointMaxX)
		{
			return delegate(double z)
			{
				double result;
				if (z < jointMinX)
				{
					result = f.Invoke(z);
				}
				else
				{
					if (z > jointMaxX)
					{
						result = g.Invoke(z);
					}
					else
					{
						result = f.Invoke(z) * (jointMaxX - z) / (jointMaxX - jointMinX) + g.Invoke(z) * (z - jointMinX) / (jointMaxX - jointMinX);
					}
				}
				return result;
			};
		}
		/// <summary>
		/// The closure reads sortedList on every call, so later edits to the list change the
		/// function. Between keys it interpolates linearly, and outside them it extrapolates along
		/// the first or last segment. For example, keys 0 and 10 with values 0 and 100 give 150 at
		/// z = 15. One entry gives a constant, and no entries give defaultValue.
		/// </summary>
		public static Func<double, double> GetLerpFromSortedList(SortedList<double, double> sortedList, double defaultValue)
		{
			return delegate(double z)
			{
				double result;
				if (sortedList.Count < 1)
				{
					result = defaultValue;
				}
				else
				{
					if (sortedList.Count == 1)
					{
						result = sortedList.Values[0];
					}
					else
					{
						if (z <= sortedList.Keys[0])
						{
							result = (z - sortedList.Keys[0]) * (sortedList.Values[1] - sortedList.Values[0]) / (sortedList.Keys[1] - sortedList.Keys[0]) + sortedList.Values[0];
						}
						else
						{
							if (z > sortedList.Keys[sortedList.Count - 1])
							{
								result = (z - sortedList.Keys[sortedList.Count - 2]) * (sortedList.Values[sortedList.Count - 1] - sortedList.Values[sortedList.Count - 2]) / (sortedList.Keys[sortedList.Count - 1] - sortedList.Keys[sortedList.Count - 2]) + sortedList.Values[sortedList.Count - 2];
							}
							else
							{
								for (int i = 0; i < sortedList.Count - 1; i++)
								{
									// Each segment covers (Keys[i], Keys[i + 1]], since z equal to
									// Keys[0] was handled above. A NaN z fails every test and gets
									// defaultValue.
									if (z > sortedList.Keys[i] && z <= sortedList.Keys[i + 1])
									{
										return (z - sortedList.Keys[i]) * (sortedList.Values[i + 1] - sortedList.Values[i]) / (sortedList.Keys[i + 1] - sortedList.Keys[i]) + sortedList.Values[i];
									}
								}
								result = defaultValue;
							}
						}
					}
				}
				return result;
			};
		}
	}
	public static class Bresenham
	{
		/// <summary>
		/// Treats (x, y) as the centre, a and b as the semi-axes and angle in radians. It derives
		/// the bounding box and a skew term and passes them to PlotRotatedEllipseRect. An angle of
		/// 0 gives zero skew and therefore a plain ellipse.
		/// </summary>
		public static List<Point> PlotRotatedEllipse(int x, int y, int a, int b, double angle)
		{
			List<Point> list = new List<Point>();
			double xd = (long)a * (long)a;
			double yd = (long)b * (long)b;
			double sin = Math.Sin(angle);
			double zd = (xd - yd) * sin;
			// xd and yd become the half-width and half-height of the rotated ellipse's bounding
			// box. a and b are then rounded to whole pixels, and zd is rescaled to match that
			// rounding.
			xd = Math.Sqrt(xd - zd * sin);
			yd = Math.Sqrt(yd + zd * sin);
			a = (int)(xd + 0.5);
			b = (int)(yd + 0.5);
			zd = zd * a * b / (xd * yd);
			list.AddRange(MyMath.Bresenham.PlotRotatedEllipseRect(x - a, y - b, x + a, y + b, (long)(4.0 * zd * Math.Cos(angle))));
			return list;
		}

		public static List<Point> PlotRotatedEllipseRect(int x0, int y0, int x1, int y1, long zd)
		{
			List<Point> list = new List<Point>();
			int xd = x1 - x0;
			int yd = y1 - y0;
			float w = (long)xd * (long)yd;
			List<Point> result;
			// Zero skew means an unrotated ellipse. Otherwise w becomes the weight shared by four
			// rational quadratic Bézier arcs, and xd and yd become the offsets along the box sides
			// where consecutive arcs meet. Each arc uses a box corner as its control point, and
			// the weights alternate between 1 - w and w.
			if (zd == 0L)
			{
				result = MyMath.Bresenham.PlotEllipseRect(x0, y0, x1, y1);
			}
			else
			{
				if (w != 0f)
				{
					w = (w - zd) / (w + w);
				}
				xd = (int)Math.Floor(xd * w + 0.5);
				yd = (int)Math.Floor(yd * w + 0.5);
				list.AddRange(MyMath.Bresenham.PlotQuadRationalBezierSeg(x0, y0 + yd, x0, y0, x0 + xd, y0, 1.0 - w));
				list.AddRange(MyMath.Bresenham.PlotQuadRationalBezierSeg(x0, y0 + yd, x0, y1, x1 - xd, y1, w));
				list.AddRange(MyMath.Bresenham.PlotQuadRationalBezierSeg(x1, y1 - yd, x1, y1, x1 - xd, y1, 1.0 - w));
				list.AddRange(MyMath.Bresenham.PlotQuadRationalBezierSeg(x1, y1 - yd, x1, y0, x0 + xd, y0, w));
				result = list;
			}
			return result;
		}

		/// <summary>
		/// Draws the ellipse inscribed in the box between the two corners, with the box width and
		/// height as diameters; the corners may be given in either order. Each pass of the main
		/// loop adds one point per quadrant, so points repeat where quadrants touch.
		/// </summary>
		public static List<Point> PlotEllipseRect(int x0, int y0, int x1, int y1)
		{
			List<Point> list = new List<Point>();
			long a = Math.Abs(x1 - x0);
			long b = Math.Abs(y1 - y0);
			// b1 is 1 when the height is odd, which makes y0 and y1 start on the two middle rows
			// instead of sharing one row.
			long b1 = b & 1L;
			double dx = 4.0 * (1.0 - a) * b * b;
			double dy = 4L * (b1 + 1L) * a * a;
			double err = dx + dy + b1 * a * a;
			if (x0 > x1)
			{
				x0 = x1;
				x1 += (int)a;
			}
			if (y0 > y1)
			{
				y0 = y1;
			}
			y0 += (int)((b + 1L) / 2L);
			y1 = (int)(y0 - b1);
			// From here on, a and b1 hold the second-difference increments added to dy and dx at
			// each step.
			a = 8L * a * a;
			b1 = 8L * b * b;
			for (; ; )
			{
				list.Add(new Point(x1, y0));
				list.Add(new Point(x0, y0));
				list.Add(new Point(x0, y1));
				list.Add(new Point(x1, y1));
				double e2 = 2.0 * err;
				// The error term decides on each pass whether to step vertically, horizontally or
				// both. The loop ends when the left and right columns cross.
				if (2.0 * err <= dy)
				{
					y0++;
					y1--;
					err += (dy += a);
				}
				if (e2 >= dx || 2.0 * err > dy)
				{
					x0++;
					x1--;
					err += (dx += b1);
				}
				if (x0 > x1)
				{
					break;
				}
			}
			// Completes the top and bottom tips of very flat ellipses, where the loop above ended
			// before y covered the full height.
			while (y0 - y1 <= b)
			{
				list.Add(new Point(x0 - 1, y0));
				list.Add(new Point(x1 + 1, y0++));
				list.Add(new Point(x0 - 1, y1));
				list.Add(new Point(x1 + 1, y1--));
			}
			return list;
		}

		/// <summary>
		/// Draws one rational quadratic Bézier segment from (x0, y0) to (x2, y2), with control
		/// point (x1, y1) and weight w. A collinear segment (cur of 0) or a weight of 0 or less
		/// goes straight to PlotLine. sx and sy first hold the second leg and later the step signs.
		/// </summary>
		public static List<Point> PlotQuadRationalBezierSeg(int x0, int y0, int x1, int y1, int x2, int y2, double w)
		{
			List<Point> list = new List<Point>();
			int sx = x2 - x1;
			int sy = y2 - y1;
			double dx = x0 - x2;
			double dy = y0 - y2;
			double xx = x0 - x1;
			double yy = y0 - y1;
			double xy = xx * sy + yy * sx;
			double cur = xx * sy - yy * sx;
			if (cur != 0.0 && w > 0.0)
			{
				// Starts from the end with the longer leg by swapping the endpoints, and cur
				// changes sign to follow the reversed direction.
				if ((long)sx * (long)sx + (long)sy * (long)sy > xx * xx + yy * yy)
				{
					x2 = x0;
					x0 -= (int)dx;
					y2 = y0;
					y0 -= (int)dy;
					cur = -cur;
				}
				// xx, yy and xy now hold the second-order error increments, and dx and dy the
				// first steps. All of them are negated together when needed so the curvature sign
				// is positive.
				xx = 2.0 * (4.0 * w * sx * xx + dx * dx);
				yy = 2.0 * (4.0 * w * sy * yy + dy * dy);
				sx = ((x0 < x2) ? 1 : -1);
				sy = ((y0 < y2) ? 1 : -1);
				xy = -2.0 * sx * sy * (2.0 * w * xy + dx * dy);
				if (cur * sx * sy < 0.0)
				{
					xx = -xx;
					yy = -yy;
					xy = -xy;
					cur = -cur;
				}
				dx = 4.0 * w * (x1 - x0) * sy * cur + xx / 2.0 + xy;
				dy = 4.0 * w * (y0 - y1) * sx * cur + yy / 2.0 + xy;
				// When w is below 0.5 and the starting increments already fail the loop's continue
				// condition, the curve is split at (sx, sy). The two halves are drawn by recursing
				// with weight cur.
				if (w < 0.5)
				{
					if (dy > xy || dx < xy)
					{
						cur = (w + 1.0) / 2.0;
						w = Math.Sqrt(w);
						xy = 1.0 / (w + 1.0);
						sx = (int)Math.Floor((x0 + 2.0 * w * x1 + x2) * xy / 2.0 + 0.5);
						sy = (int)Math.Floor((y0 + 2.0 * w * y1 + y2) * xy / 2.0 + 0.5);
						dx = (int)Math.Floor((w * x1 + x0) * xy + 0.5);
						dy = (int)Math.Floor((y1 * w + y0) * xy + 0.5);
						list.AddRange(MyMath.Bresenham.PlotQuadRationalBezierSeg(x0, y0, (int)dx, (int)dy, sx, sy, cur));
						dx = Math.Floor((w * x1 + x2) * xy + 0.5);
						dy = Math.Floor((y1 * w + y2) * xy + 0.5);
						list.AddRange(MyMath.Bresenham.PlotQuadRationalBezierSeg(sx, sy, (int)dx, (int)dy, x2, y2, cur));
						return list;
					}
				}
				// Each pass plots a point and steps in y, in x, or in both according to the error
				// term. Reaching (x2, y2) returns the list; if the increments cross xy first, the
				// remainder is drawn as a straight line below.
				double err = dx + dy - xy;
				do
				{
					list.Add(new Point(x0, y0));
					if (x0 == x2 && y0 == y2)
					{
						return list;
					}
					// x1 and y1 are no longer needed as coordinates and serve as flags for a
					// pending x or y step.
					x1 = ((2.0 * err > dy) ? 1 : 0);
					y1 = ((2.0 * (err + yy) < -dy) ? 1 : 0);
					if (2.0 * err < dx || y1 != 0)
					{
						y0 += sy;
						dy += xy;
						err += dx += xx;
					}
					if (2.0 * err <= dx && x1 == 0)
					{
						continue;
					}
					x0 += sx;
					dx += xy;
					err += dy += yy;
				}
				while (dy <= xy && dx >= xy);
			}
			list.AddRange(MyMath.Bresenham.PlotLine(x0, y0, x2, y2));
			return list;
		}
		/// <summary>
		/// An all-octant integer Bresenham line that includes both endpoints. For example, (0, 0)
		/// to (3, 1) yields (0, 0), (1, 0), (2, 1) and (3, 1).
		/// </summary>
		public static List<Point> PlotLine(int x0, int y0, int x1, int y1)
		{
			List<Point> list = new List<Point>();
			int dx = Math.Abs(x1 - x0);
			int sx = (x0 < x1) ? 1 : -1;
			int dy = -Math.Abs(y1 - y0);
			int sy = (y0 < y1) ? 1 : -1;
			int err = dx + dy;
			while (true)
			{
				list.Add(new Point(x0, y0));
				int e2 = 2 * err;
				if (e2 >= dy)
				{
					if (x0 == x1)
					{
						break;
					}
					err += dy;
					x0 += sx;
				}
				if (e2 <= dx)
				{
					if (y0 == y1)
					{
						break;
					}
					err += dx;
					y0 += sy;
				}
			}
			return list;
		}
	}
	public static class BveMath
	{
		/// <summary>
		/// Returns the standard gravity value in m/s².
		/// </summary>
		public static double G
		{
			get
			{
				return 9.80665;
			}
		}
		public static double GearNoiseFreq(int teeth, double speed, double width)
		{
			double result;
			// A zero width returns 0 instead of dividing by zero.
			if (width == 0.0)
			{
				result = 0.0;
			}
			else
			{
				result = speed / width * teeth * 88.17183847291003;
			}
			return result;
		}
		public static double LinearInterpolation(double x, double x1, double y1, double x2, double y2)
		{
			// Evaluates the straight line through (x1, y1) and (x2, y2); an x outside that range
			// is extrapolated.
			return y1 + (x - x1) / (x2 - x1) * (y2 - y1);
		}
	}
}
