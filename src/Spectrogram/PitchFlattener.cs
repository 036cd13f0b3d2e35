/*
 * Resamples a stereo pair of float sample arrays on a BackgroundWorker and reports progress in
 * percent. A caller subscribes to ProgressChanged and RunWorkerCompleted, then passes float[][] {
 * left, right } to RunWorkerAsync. The worker computes fractional read positions and interpolates
 * both channels at each one. It delivers float[][] { left, right } as the completed result, or
 * null when cancelled. Both public events start with an empty handler, so they can be raised
 * without a null check.
 */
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

		/// <summary>
		/// A call made while the worker is already running is ignored, so its argument is dropped
		/// rather than queued.
		/// </summary>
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
		/// Cancellation is checked before each of 100 slices, and setting e.Cancel lets
		/// RunWorkerCompleted report the run as cancelled. Progress is reported as 0 first, then k
		/// + 1 after slice k, ending at 100.
		/// </summary>
		static object FlattenPitch(object options, float[] left, float[] right, BackgroundWorker worker, DoWorkEventArgs e)
		{
			float[] positions = GeneratePositions(options, left, right);
			int count = positions.Length;
			float[] flattenedLeft = new float[count];
			float[] flattenedRight = new float[count];
			// Resample uses linear interpolation when quality is 0 and a Lanczos kernel of that
			// half-width when it is above 0.
			int quality = 0;
			worker.ReportProgress(0);
			for (int k = 0; k < 100; k++)
			{
				if (worker.CancellationPending)
				{
					e.Cancel = true;
					e.Result = null;
					return null;
				}
				int sliceLength;
				// With 999 positions, slices 0 to 98 take 9 each (891 in total) and the last slice
				// takes 108. With fewer than 100 positions, every slice except the last is empty.
				if (k < 99)
				{
					sliceLength = count / 100;
				}
				else
				{
					// Picks up the count % 100 samples that integer division dropped from the earlier
					// slices.
					sliceLength = count - 99 * (count / 100);
				}
				for (int l = 0; l < sliceLength; l++)
				{
					int index = k * (count / 100) + l;
					flattenedLeft[index] = Resample(positions[index], left, quality);
					flattenedRight[index] = Resample(positions[index], right, quality);
				}
				worker.ReportProgress(k + 1);
			}
			return new float[][]
			{
				flattenedLeft,
				flattenedRight
			};
		}

		/// <summary>
		/// Each step is meanRate divided by a local rate that moves linearly from startRate to
		/// endRate across the samples. With equal rates every step is 1, so positions run 0, 1,
		/// ..., lastIndex - 1; for example, channels of 1000 and 1200 samples give 999 positions.
		/// </summary>
		private static float[] GeneratePositions(object options, float[] left, float[] right)
		{
			List<float> positions = new List<float>();
			float startRate = 400f;
			float endRate = 400f;
			float meanRate = (startRate + endRate) / 2f;
			float position = 0f;
			int lastIndex = Math.Min(left.Length, right.Length) - 1;
			do
			{
				positions.Add(position);
				position += meanRate / (1f * (startRate + (endRate - startRate) * (position / lastIndex)));
			}
			while (!(position >= lastIndex));
			return positions.ToArray();
		}

		private static float Resample(float position, float[] wave, int quality)
		{
			if (quality <= 0)
			{
				return LinearResample(position, wave);
			}
			return LanczosResample(position, wave, quality);
		}


		/// <summary>
		/// At a whole-number position the fraction is 0, so the result is wave[index] itself.
		/// </summary>
		private static float LinearResample(float position, float[] wave)
		{
			int index = (int)position;
			// Needs position + 1 to be a valid index; positions stay below the last shared index,
			// so wave[index + 1] is in range.
			return wave[index] + (wave[index + 1] - wave[index]) * (position - index);
		}

		/// <summary>
		/// Reads 2a taps from index - a + 1 to index + a, as Lanczos.Resample does, and the empty
		/// catch skips any tap outside s.
		/// </summary>
		public static float LanczosResample(float x, float[] s, int a)
		{
			int index = (int)x;
			float fraction = x % 1f;
			double sum = 0.0;
			for (int i = 0; i < a * 2; i++)
			{
				try
				{
					sum += s[index - a + 1 + i] * GetLanczosKernel(fraction - (-(double)a + 1 + i), a);
				}
				catch
				{
				}
			}
			return (float)sum;
		}

		/// <summary>
		/// Uses the same kernel formula as Lanczos.LanczosKernel, with the value at x = 0 set to 1.
		/// </summary>
		public static double GetLanczosKernel(double x, int a)
		{
			if (x == 0.0)
			{
				return 1.0;
			}
			return a * Math.Sin(x * Math.PI) * Math.Sin(x * Math.PI / a) / Math.Pow(x * Math.PI, 2.0);
		}
	}
}
