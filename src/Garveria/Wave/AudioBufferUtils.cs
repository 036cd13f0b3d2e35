/*
 * Static helpers for audio held as one float array per channel, with samples nominally in −1 to 1:
 * looping, gain, amplitude measures, sine generation and mono downmix. The methods that combine
 * channels cut them to the shortest one, and they throw on an empty channel array because Min has
 * no elements to compare.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garveria.Wave
{
    public static class AudioBufferUtils
    {
        /// <summary>
        /// 賢い方法でループ波形を生成する
        /// </summary>
        /// <param name="buffers"></param>
        /// <returns></returns>
        public static float[][] CreateAlternateLoop(float[][] buffers)
        {
            int channels = buffers.Length;
            // For example, a channel [1, 2, 3] becomes [1, 2, 3, 3, 2, 1]: the copy plays forward
            // then backward, so both joins repeat the same sample and the loop has no jump.
            int length = buffers.Min(b => b.Length);
            int lengthNew = length * 2;
            float[][] buffersNew = new float[channels][];
            for (int ch = 0; ch < channels; ch++)
            {
                buffersNew[ch] = new float[lengthNew];
                Array.Copy(buffers[ch], 0, buffersNew[ch], 0, length);
                Array.Copy(buffers[ch], 0, buffersNew[ch], length, length);
                Array.Reverse(buffersNew[ch], length, length);
            }
            return buffersNew;
        }

        /// <summary>
        /// 振幅を係数倍する
        /// </summary>
        /// <param name="buffers"></param>
        /// <param name="factor"></param>
        public static void Amplify(ref float[][] buffers, float factor)
        {
            // A factor of exactly 1 returns without touching the arrays; any other factor scales
            // every sample in place, with no clipping.
            if (factor == 1)
            {
                return;
            }
            for (int ch = 0; ch < buffers.Length; ch++)
            {
                for (int i = 0; i < buffers[ch].Length; i++)
                {
                    buffers[ch][i] *= factor;
                }
            }
        }
        
        /// <summary>
        /// 最大振幅を返す
        /// </summary>
        /// <param name="buffers"></param>
        /// <returns></returns>
        public static double GetMaxAmplitude(float[][] buffers)
        {
            // Starting at 0 makes empty input return 0.
            double max = 0;
            for (int ch = 0; ch < buffers.Length; ch++)
            {
                for (int i = 0; i < buffers[ch].Length; i++)
                {
                    max = Math.Max(max, Math.Abs(buffers[ch][i]));
                }
            }
            return max;
        }

        /// <summary>
        /// 平均振幅を返す
        /// </summary>
        /// <param name="buffers"></param>
        /// <returns></returns>
        public static double GetAverageAmplitude(float[][] buffers)
        {
            double sum = 0;
            for (int ch = 0; ch < buffers.Length; ch++)
            {
                for (int i = 0; i < buffers[ch].Length; i++)
                {
                    sum += Math.Abs(buffers[ch][i]);
                }
            }
            // The mean of absolute values is taken over every sample of every channel, so channels
            // of unequal length weigh by their length; no samples at all gives 0.
            int length = buffers.Sum(buffer => buffer.Length);
            if (length > 0)
            {
                return sum / length;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// サイン波を生成する
        /// </summary>
        /// <param name="frequency"></param>
        /// <param name="sampleRate"></param>
        /// <param name="amplitude"></param>
        /// <param name="second"></param>
        /// <returns></returns>
        public static float[] GenerateSineWave(double frequency, int sampleRate, double amplitude, double second)
        {
            // The sample count is second × sampleRate, truncated: 0.5 s at 48000 Hz gives 24000
            // samples, and a sampleRate of 0 gives an empty array. Each sample is amplitude ×
            // sin(2π·frequency·i/sampleRate), so 1000 Hz at 48000 Hz repeats every 48 samples.
            float[] results = new float[(int)(second * sampleRate)];
            if (sampleRate > 0)
            {
                for (int i = 0; i < results.Length; i++)
                {
                    results[i] =(float)( amplitude * Math.Sin(frequency / sampleRate * 2 * Math.PI * i));
                }
            }
            return results;
        }

        /// <summary>
        /// モノラルに変換する
        /// </summary>
        /// <param name="buffers"></param>
        /// <returns></returns>
        public static float[] FlattenToMono(float[][] buffers)
        {
            int channels = buffers.Length;
            // Each output sample is the mean of all channels at that index, over the shortest
            // channel's length: channels [0.2, 0.4] and [0.6] give [0.4].
            int length = buffers.Min(b => b.Length);
            float[] bufferNew = new float[length];
            for (int ch = 0; ch < channels; ch++)
            {
                for (int i = 0; i < length; i++)
                {
                    bufferNew[i] += buffers[ch][i];
                }
            }
            for (int i = 0; i < length; i++)
            {
                bufferNew[i] /= channels;
            }
            return bufferNew;
        }
    }
}
