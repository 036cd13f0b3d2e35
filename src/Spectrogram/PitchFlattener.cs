using System;
using System.Collections.Generic;
using System.ComponentModel;


namespace Spectrogram
{
	class PitchFlattener
	{

		private BackgroundWorker backgroundWorker;
		public event ProgressChangedEventHandler ProgressChanged = delegate {};
		public event RunWorkerCompletedEventHandler RunWorkerCompleted = delegate {};

		public PitchFlattener()
		{
			this.backgroundWorker = new BackgroundWorker();
			this.backgroundWorker.WorkerSupportsCancellation = true;
			this.backgroundWorker.WorkerReportsProgress = true;
			this.backgroundWorker.DoWork += delegate(object s, DoWorkEventArgs e)
			{
				// The argument holds the two channels, left then right, as the result does.
				float[][] argument = (float[][])e.Argument;
				e.Result = FlattenPitch(null, argument[0], argument[1], this.backgroundWorker, e);
			};
			this.backgroundWorker.ProgressChanged += delegate(object s, ProgressChangedEventArgs e)
			{
				this.ProgressChanged(this, e);
			};
			this.backgroundWorker.RunWorkerCompleted += delegate(object s, RunWorkerCompletedEventArgs e)
			{
				this.RunWorkerCompleted(this, e);
			};
		}

		public void RunWorkerAsync(object obj)
		{
			if (!this.backgroundWorker.IsBusy)
			{
				this.backgroundWorker.RunWorkerAsync(obj);
			}
		}
		public void CancelAsync()
		{
			if (this.backgroundWorker.IsBusy)
			{
				this.backgroundWorker.CancelAsync();
			}
		}


		/// <summary>
		/// The work is split into 100 slices so progress can be reported as 0 to 100 and
		/// cancellation is checked between slices; the last slice also takes the remainder, e.g.
		/// 1005 positions give 99 slices of 10 and a final slice of 15.
		/// </summary>
		static object FlattenPitch(object options, float[] left, float[] right, BackgroundWorker worker, DoWorkEventArgs e)
		{
			float[] positions = GeneratePositions(options, left, right);
			int i = positions.Length;
			float[] array = new float[i];
			float[] array2 = new float[i];
			int num = 0;
			worker.ReportProgress(0);
			for (int k = 0; k < 100; k++)
			{
				if (worker.CancellationPending)
				{
					e.Cancel = true;
					e.Result = null;
					return null;
				}
				int j;
				if (k < 99)
				{
					j = i / 100;
				}
				else
				{
					// Picks up the i % 100 samples that integer division dropped from the earlier
					// slices.
					j = i - 99 * (i / 100);
				}
				for (int l = 0; l < j; l++)
				{
					int num2 = k * (i / 100) + l;
					array[num2] = Resample(positions[num2], left, num);
					array2[num2] = Resample(positions[num2], right, num);
				}
				worker.ReportProgress(k + 1);
			}
			return new float[][]
			{
				array,
				array2
			};
		}

		/// <summary>
		/// Builds read positions that step through the source. With both rates at 400 every step is
		/// 1, so the positions run 0, 1, 2 and so on, up to but not past the last index shared by
		/// both channels.
		/// </summary>
		private static float[] GeneratePositions(object options, float[] left, float[] right)
		{
			List<float> list = new List<float>();
			float num = 400f;
			float num2 = 400f;
			float num3 = (num + num2) / 2f;
			float num4 = 0f;
			int num5 = Math.Min(left.Length, right.Length) - 1;
			do
			{
				list.Add(num4);
				// The step is the mean rate divided by the rate interpolated at the current
				// fraction of the way through the source.
				num4 += num3 / (1f * (num + (num2 - num) * (num4 / (float)num5)));
			}
			while (!(num4 >= (float)num5));
			return list.ToArray();
		}

		private static float Resample(float position, float[] wave, int quality)
		{
			if (quality <= 0)
			{
				return LinearResample(position, wave);
			}
			return LanczosResample(position, wave, quality);
		}


		private static float LinearResample(float position, float[] wave)
		{
			int num = (int)position;
			// Needs position + 1 to be a valid index; positions stay below the last shared index,
			// so wave[num + 1] is in range.
			return wave[num] + (wave[num + 1] - wave[num]) * (position - (float)num);
		}

		/// <summary>
		/// Sums 2a taps centred on x; taps that fall outside s are skipped by the empty catch,
		/// which loses weight near the ends.
		/// </summary>
		public static float LanczosResample(float x, float[] s, int a)
		{
			int num = (int)x;
			float num2 = x % 1f;
			double num4 = 0.0;
			for (int i = 0; i < a * 2; i++)
			{
				try
				{
					num4 += (double)s[num - a + 1 + i] * GetLanczosKernel((double)num2 - (double)(-(double)a + 1 + i), a);
				}
				catch
				{
				}
			}
			return (float)num4;
		}

		public static double GetLanczosKernel(double x, int a)
		{
			if (x == 0.0)
			{
				return 1.0;
			}
			return (double)a * Math.Sin(x * Math.PI) * Math.Sin(x * Math.PI / (double)a) / Math.Pow(x * Math.PI, 2.0);
		}
	}
}
