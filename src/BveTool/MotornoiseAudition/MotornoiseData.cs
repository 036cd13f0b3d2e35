/*
 * Turns per-track frequency and volume point tables for one acceleration state into interpolating
 * functions of speed, and into coloured line segments for a graph. SetData must run before the
 * lists hold anything. It pairs the tables by index, builds a lerp for each, and samples them from
 * 0 to 160 in steps of 0.2, so that each track is drawn only where its volume is above zero.
 * GetActiveTrackIndexes then asks the stored volume lerps which tracks sound at a given speed.
 * Each SetData call replaces all lists and disposes the pens it created before.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace BveTool.MotornoiseAudition
{
	/// <summary>
	/// 1つの加減速パターン(加速時/惰行時/減速時/惰力時)に対応する。
	/// </summary>
	class MotornoiseData
	{
		AccState state;
		Func<double, double> accelerationFunc;
		/// <summary>
		/// One function per track in SetData's table order, so index i here, in volLerpList and in
		/// pointData refers to the same track.
		/// </summary>
		List<Func<double, double>> freqLerpList;
		List<Func<double, double>> volLerpList;
		List<List<SimpleGraphData>> pointData;
		int maxIndex;

		public AccState State
		{
			get { return state; }
		}

		/// <summary>
		/// 加速度を速度から逆算する。
		/// </summary>
		public Func<double, double> AccelerationFunc
		{
			get { return accelerationFunc; }
			set { accelerationFunc = value; }
		}
		/// <summary>
		/// 音程。
		/// </summary>
		public IList<Func<double, double>> FreqLerpList
		{
			// Returns a read-only view of the list that exists at call time; SetData swaps in a
			// new list, so a view taken earlier keeps the old functions.
			get { return freqLerpList.AsReadOnly(); }
		}
		/// <summary>
		/// 音量。
		/// </summary>
		public IList<Func<double, double>> VolLerpList
		{
			get { return volLerpList.AsReadOnly(); }
		}
		/// <summary>
		/// グラフ描画用の座標配列。
		/// </summary>
		public List<List<SimpleGraphData>> GraphData
		{
			get { return pointData; }
		}

		public MotornoiseData(AccState state)
		{
			this.state = state;
			// Until a caller sets AccelerationFunc, acceleration is 0 at every speed.
			this.accelerationFunc = _ => 0;
			this.freqLerpList = new List<Func<double, double>>();
			this.volLerpList = new List<Func<double, double>>();
			this.pointData = new List<List<SimpleGraphData>>();
		}
		/// <param name="freqData">
		/// 音程のリストをトラック順で渡す。
		/// </param>
		public void SetData(List<SortedList<double, double>> freqData, List<SortedList<double, double>> volData, double brightness)
		{
			this.maxIndex = 0;
			this.freqLerpList = new List<Func<double, double>>();
			this.volLerpList = new List<Func<double, double>>();
			// The previous call's pens are released with the graph data they belong to.
			foreach (var track in this.pointData) foreach (var graph in track) graph.Pen.Dispose();
			this.pointData = new List<List<SimpleGraphData>>();
			// Tracks beyond the shorter of the two tables are ignored and get no function or
			// graph.
			for (int i = 0; i < Math.Min(freqData.Count, volData.Count); i++)
			{
				List<SimpleGraphData> pointList = new List<SimpleGraphData>();

				// Copied so the volume lambda captures this track's index rather than the shared
				// loop variable.
				int index = i;
				Func<double, double> freqLerp = MyMath.FuncManager.GetLerpFromSortedList(freqData[i], 0);
				Func<double, double> volLerp = (z) =>
				{
					var value = MyMath.FuncManager.GetLerpFromSortedList(volData[index], 0)(z);
					if (value > 1)
					{
						return value;
					}
					return value;
				};
				Func<double, double> vol = MyMath.FuncManager.GetLerpFromSortedList(volData[i], 0);
				SimpleGraphData point;

				this.freqLerpList.Add(freqLerp);
				this.volLerpList.Add(volLerp);

				// The frequency line is cut by the volume function, so it shows only where this
				// track is audible, while the volume line is cut by itself. Frequency segments get
				// a width 3 pen and volume segments a width 1 pen of the same track colour.
				var splitedData = SplitGraphSeries(volData[i], freqData[i], vol, freqLerp, 0, 160, i, 0.2);
				var splitedData2 = SplitGraphSeries(volData[i], volData[i], vol, volLerp, 0, 160, i, 0.2);
				foreach (var item in splitedData)
				{
					point = new SimpleGraphData();
					point.X = item.Keys.ToArray();
					point.Y = item.Values.ToArray();
					point.Pen = new Pen(MyGraphics.Utility.ConvertColorBrightness(MyGraphics.BveToolColor.GetColor(i), brightness), 3);
					pointList.Add(point);
				}
				foreach (var item in splitedData2)
				{
					point = new SimpleGraphData();
					point.X = item.Keys.ToArray();
					point.Y = item.Values.ToArray();
					point.Pen = new Pen(MyGraphics.Utility.ConvertColorBrightness(MyGraphics.BveToolColor.GetColor(i), brightness), 1);
					pointList.Add(point);
				}

				this.pointData.Add(pointList);
				this.maxIndex = pointList.Count;
			}
		}
		/// <summary>
		/// 与えられたSortedListのグラフを、音量が0ではない区間ごとに分割する。
		/// </summary>
		/// <param name="reference">分割の基準にするSortedList。</param>
		/// <param name="target">描画したいグラフ。</param>
		/// <param name="minX">referenceのキーに該当しない区間がnaNの場合、ここで指定して値を得る。</param>
		/// <param name="maxX">referenceのキーに該当しない区間がnaNの場合、ここで指定して値を得る。</param>
		public static List<SortedList<double, double>> SplitGraphSeries(SortedList<double, double> reference, SortedList<double, double> target, Func<double, double> referenceFunc, Func<double, double> targetFunc, double minX, double maxX, int index)
		{
			// Collects the keys where the reference starts or stops being positive, with the table
			// extended to minX and maxX, then sorts them and turns each pair into one segment of
			// target points.
			List<SortedList<double, double>> result = new List<SortedList<double, double>>();

			if (reference.Count < 2)
			{
				return result;
			}

			List<double> keyList = new List<double>();

			SortedList<double, double> data = new SortedList<double, double>(reference);

			// data の始点、終点を補正。
			data[minX] = referenceFunc(minX);
			data[maxX] = referenceFunc(maxX);

			if (data.Values[0] > 0)
			{
				keyList.Add(data.Keys[0]);
			}

			if (data.Values[data.Count - 1] > 0)
			{
				keyList.Add(data.Keys[data.Count - 1]);
			}

			for (int i = 0; i < data.Count - 1; i++)
			{
				if (data.Keys[i] - data.Keys[i + 1] == 0)
				{
					continue;
				}
				if (data.Keys[i + 1] < minX) continue;
				if (data.Values[i] == 0 && data.Values[i + 1] > 0)
				{
					keyList.Add(data.Keys[i]);
				}
				else if (data.Values[i] > 0 && data.Values[i + 1] == 0)
				{
					keyList.Add(data.Keys[i + 1]);
				}
				else if (data.Values[i] <= 0 && data.Values[i + 1] > 0)
				{
					// 0補間。
					double a = (data.Values[i + 1] - data.Values[i]) / (data.Keys[i + 1] - data.Keys[i]);
					// Root of the line through both points; for example, values -1 at 10 and 1 at
					// 12 give a = 1 and key = -(-1 - 10) / 1 = 11.
					double key = -(data.Values[i] - a * data.Keys[i]) / a;
					keyList.Add(key);
				}
				else if (data.Values[i] > 0 && data.Values[i + 1] <= 0)
				{
					// 0補間。
					double a = (data.Values[i + 1] - data.Values[i]) / (data.Keys[i + 1] - data.Keys[i]);
					double key = -(data.Values[i] - a * data.Keys[i]) / a;
					keyList.Add(key);
				}
			}
			if (keyList.Count == 0) return result;


			keyList.Sort();

			for (int i = 0; i < keyList.Count; i++)
			{
				// An even position opens a segment with the target points from this key up to, but
				// not including, the next key. Every key is then written with targetFunc's value,
				// so a segment ends on both boundaries. A last key without a partner makes
				// keyList[i + 1] throw inside the try, leaving that segment with its single
				// boundary value.
				if (i % 2 == 0)
				{
					result.Add(new SortedList<double, double>());
					try
					{
						foreach (var item in target.Where(pair => pair.Key >= keyList[i] && pair.Key < keyList[i + 1]))
						{
							result[result.Count - 1].Add(item.Key, item.Value);
						}
					}
					catch (Exception)
					{
					}
				}
				result[result.Count - 1][keyList[i]] = targetFunc(keyList[i]);
			}

			return result;
		}
		/// <summary>
		/// 与えられたSortedListのグラフを、取り得るプラス値(またはマイナス値)ごとに分割する。
		/// </summary>
		/// <param name="reference">分割の基準にするSortedList。</param>
		/// <param name="target">描画したいグラフ。</param>
		/// <param name="minX">referenceのキーに該当しない区間がnaNの場合、ここで指定して値を得る。</param>
		/// <param name="maxX">referenceのキーに該当しない区間がnaNの場合、ここで指定して値を得る。</param>
		/// <param name="interval">対象のSortedListのキーは、この間隔に従うものと仮定する。</param>
		public List<SortedList<double, double>> SplitGraphSeries(SortedList<double, double> reference, SortedList<double, double> target, Func<double, double> referenceFunc, Func<double, double> targetFunc, double minX, double maxX, int index, double interval)
		{
			List<SortedList<double, double>> result = new List<SortedList<double, double>>();

			if (reference.Count < 2)
			{
				return result;
			}

			SortedList<double, double> list = new SortedList<double, double>();

			// Each step tests the reference at both ends. A step with no positive end is skipped;
			// any other step adds the target at its start. A step whose reference drops to zero or
			// below also adds its end and closes the segment. With the reference positive only
			// between 10 and 20, the step from about 19.8 adds 19.8 and 20 and closes. The keys
			// drift slightly because x grows by repeated addition.
			for (double x = minX; x < maxX; x += interval)
			{
				double target1 = targetFunc(x);
				double target2 = targetFunc(x + interval);
				double ref1 = referenceFunc(x);
				double ref2 = referenceFunc(x + interval);

				if (ref1 <= 0 && ref2 <= 0)
				{
					continue;
				}

				list[x] = target1;

				if (ref1 > 0 && ref2 <= 0)
				{
					list[x + interval] = target2;
					result.Add(list);
					list = new SortedList<double, double>();
				}

			}

			// A segment still open at maxX is kept too.
			if (list.Count > 0)
			{
				result.Add(list);
			}
			return result;
		}
		/// <summary>
		/// 指定速度で音量が0より大きくなるトラックのインデックスを返す。
		/// </summary>
		public List<int> GetActiveTrackIndexes(double speed)
		{
			List<int> result = new List<int>();
			for (int length = this.VolLerpList.Count, i = 0; i < length; i++)
			{
				// Collects tracks whose volume at this speed is above zero.
				if (this.VolLerpList[i](speed) > 0)
				{
					result.Add(i);
				}
			}
			return result;
		}
	}
	class SimpleGraphData
	{
		public double[] X;
		public double[] Y;
		public Pen Pen;

		public SimpleGraphData()
		{
		}
		/// <summary>
		/// Deep copy: both arrays are cloned and a new pen is built from colour and width, so the
		/// copy can be disposed on its own. sgd and its three fields must be non-null.
		/// </summary>
		public SimpleGraphData(SimpleGraphData sgd)
		{
			this.X = (double[])sgd.X.Clone();
			this.Y = (double[])sgd.Y.Clone();
			this.Pen = new Pen(sgd.Pen.Color, sgd.Pen.Width);
		}
	}
}
