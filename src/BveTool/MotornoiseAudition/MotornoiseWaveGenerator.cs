/*
 * Renders motor noise as 16-bit stereo audio. Speed is stepped sample by sample from an
 * acceleration curve, and each source track is resampled at a speed-dependent pitch, scaled by a
 * speed-dependent volume and summed. ExportAsWaveData picks the power curve, the brake curve, or
 * both in either order according to ExportType, and joins two passes with Splice. ExportAsWaveFile
 * saves that result and ExportAsFloatBuffer scales it to floats. ComputeSpeedChange repeats the
 * same speed stepping to produce speed points on a 0–1 position axis without rendering audio.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BveTool.MotornoiseAudition {
    class MotornoiseWaveGenerator {

        public void ExportAsWaveFile(WaveExportParams exportParams, Action<double> reportProgress, MotornoiseDataSet dataset) {
            var waveData = ExportAsWaveData(exportParams, reportProgress, dataset);
            waveData.Save(exportParams.ExportPath);
        }
        public MotornoisePitchFlattener.WaveContainer ExportAsWaveData(WaveExportParams exportParams, Action<double> reportProgress, MotornoiseDataSet dataset) {
            // Because of this sorting, the order of BeginSpeed and EndSpeed does not matter: power
            // passes run from the lower speed to the higher, and brake passes from the higher to
            // the lower.
            double speedMin = Math.Min(exportParams.BeginSpeed, exportParams.EndSpeed);
            double speedMax = Math.Max(exportParams.BeginSpeed, exportParams.EndSpeed);
            MotornoiseData powerData = dataset.Power;
            MotornoiseData brakeData = dataset.Brake;
            List<string> paths = dataset.AudioPaths;
            // Only brake passes receive this limit; power passes get 0, so the cutoff never
            // silences them at non-negative speeds.
            double regenerationLimit = dataset.RegenerationLimit;

            MotornoisePitchFlattener.WaveContainer waveContainer = new MotornoisePitchFlattener.WaveContainer();

            // Crossfade length in samples; at 48000 Hz with an Overlap of 0.01 this is 480.
            int overlap = exportParams.OverlapSamples;
            // Progress goes 0, then 0.5 between the two passes of the combined types, then 1.0.
            reportProgress(0);
            switch (exportParams.ExportType) {
                case MotornoiseExportType.Accel:
                    waveContainer = GenerateMotornoiseWavFile(exportParams, powerData, speedMin, speedMax, paths, 0);
                    break;
                case MotornoiseExportType.Decel:
                    waveContainer = GenerateMotornoiseWavFile(exportParams, brakeData, speedMax, speedMin, paths, regenerationLimit);
                    break;
                case MotornoiseExportType.AccelAndDecel:
                    var accelWaveContainer = GenerateMotornoiseWavFile(exportParams, powerData, speedMin, speedMax, paths, 0);
                    reportProgress(0.5);
                    var decelWaveContainer = GenerateMotornoiseWavFile(exportParams, brakeData, speedMax, speedMin, paths, regenerationLimit);

                    // Both passes render at the same rate and channel layout, so the acceleration
                    // header also describes the joined data. Splice shortens the lists it
                    // receives, so the pass containers hold altered data afterwards.
                    waveContainer = new MotornoisePitchFlattener.WaveContainer(accelWaveContainer.Header, Splice(accelWaveContainer.LeftWaveData, decelWaveContainer.LeftWaveData, overlap),
                                                                                              Splice(accelWaveContainer.RightWaveData, decelWaveContainer.RightWaveData, overlap));
                    break;
                case MotornoiseExportType.DecelAndAccel:
                    // The passes render in the same order as in AccelAndDecel; only the Splice
                    // order changes, which puts braking first.
                    accelWaveContainer = GenerateMotornoiseWavFile(exportParams, powerData, speedMin, speedMax, paths, 0);
                    reportProgress(0.5);
                    decelWaveContainer = GenerateMotornoiseWavFile(exportParams, brakeData, speedMax, speedMin, paths, regenerationLimit);

                    waveContainer = new MotornoisePitchFlattener.WaveContainer(accelWaveContainer.Header, Splice(decelWaveContainer.LeftWaveData, accelWaveContainer.LeftWaveData, overlap),
                                                                                              Splice(decelWaveContainer.RightWaveData, accelWaveContainer.RightWaveData, overlap));
                    break;

            }
            reportProgress(1.0);
            return waveContainer;
        }

        /// <summary>
        /// Converts 16-bit samples to floats by dividing by 32768, so -32768 maps to -1.0 and 32767
        /// to about 0.99997. A longer channel is cut to the length of the shorter one. data[0] is
        /// left and data[1] is right.
        /// </summary>
        public float[][] ExportAsFloatBuffer(WaveExportParams exportParams, Action<double> reportProgress, MotornoiseDataSet dataset) {
            var waveData = ExportAsWaveData(exportParams, reportProgress, dataset);

            var lwav = waveData.LeftWaveData;
            var rwav = waveData.RightWaveData;
            int dataCount = Math.Min(lwav.Count, rwav.Count);
            float[][] data = new float[2][];
            data[0] = new float[dataCount];
            data[1] = new float[dataCount];

            for(int i = 0; i < dataCount; i++) {
                data[0][i] = lwav[i] / 32768.0f;
                data[1][i] = rwav[i] / 32768.0f;
            }
            return data;
        }

        /// <summary>
        /// Joins two clips with linear crossfades so the result loops. The first overlap samples of
        /// first are cut off and kept. The tail of the rest is faded into the head of second, then
        /// second's head is dropped, and the tail of the joined clip is faded into the kept head of
        /// first, so the end leads back toward the start. Both input lists are shortened in place,
        /// and RemoveRange throws ArgumentException if either holds fewer than overlap samples.
        /// </summary>
        List<short> Splice(List<short> first, List<short> second, int overlap) {
            List<short> result = new List<short>();

            List<short> firstEnd = first.Take(overlap).ToList();
            first.RemoveRange(0, overlap);

            result.AddRange(first);
            for (int i = 0; i < overlap; ++i) {
                if (i < result.Count && i < second.Count) {
                    // The weight shifts linearly from the existing sample to the incoming one:
                    // with overlap 480, at i = 0 the old sample stays unchanged, and at i = 240
                    // each sample contributes half.
                    result[result.Count - overlap + i] = (short)((double)(result[result.Count - overlap + i] * (overlap - i)) / overlap + (double)(second[i] * i) / overlap);
                }
            }

            // Second's head is already mixed into the tail above, so it is removed before the rest
            // of second is appended.
            second.RemoveRange(0, overlap);
            result.AddRange(second);
            for (int i = 0; i < overlap; ++i) {
                if (i < result.Count && i < first.Count) {
                    // Same fade, now from the tail of the joined clip into firstEnd, which holds
                    // the first overlap samples of first.
                    result[result.Count - overlap + i] = (short)((double)(result[result.Count - overlap + i] * (overlap - i)) / overlap + (double)(firstEnd[i] * i) / overlap);
                }
            }
            return result;
        }

        /// <summary>
        /// Places each stepped speed at x = index / (total count − 1); for the two-pass types both
        /// passes share one axis split at pa. For example, AccelAndDecel with 300 power and 100
        /// brake samples gives spac 400 and pa 0.75: power points span 0 to 299/399, and brake
        /// points start at 0.75.
        /// </summary>
        public PositionSpeedConverter ComputeSpeedChange(WaveExportParams exportParams, Action<double> reportProgress, MotornoiseDataSet dataset, int samplesPerSecond) {
            double speedMin = Math.Min(exportParams.BeginSpeed, exportParams.EndSpeed);
            double speedMax = Math.Max(exportParams.BeginSpeed, exportParams.EndSpeed);
            MotornoiseData powerData = dataset.Power;
            MotornoiseData brakeData = dataset.Brake;

            var res = new PositionSpeedConverter();
            res.PowerPoints = new List<System.Drawing.PointF>();
            res.BrakePoints = new List<System.Drawing.PointF>();
            switch (exportParams.ExportType) {
                case MotornoiseExportType.Accel: {
                        var speeds = ComputeSpeedChange(exportParams, powerData, speedMin, speedMax, samplesPerSecond);
                        for(int i=0;i<speeds.Length;++i) {
                            res.PowerPoints.Add(new System.Drawing.PointF((float)i / (speeds.Length-1), speeds[i]));
                        }
                        res.PowerLocationRange = new LocationRange { Begin = 0, End = 1 };

                    }
                    break;
                case MotornoiseExportType.Decel:
                    // When the brake curve is negative at zero speed, the overload below returns
                    // these speeds negated.
                    var speedsb = ComputeSpeedChange(exportParams, brakeData, speedMax, speedMin, samplesPerSecond);
                    for (int i = 0; i < speedsb.Length; ++i) {
                        res.BrakePoints.Add(new System.Drawing.PointF((float)i / (speedsb.Length- 1), speedsb[i]));
                    }
                    res.BrakeLocationRange = new LocationRange { Begin = 0, End = 1 };
                    break;
                case MotornoiseExportType.AccelAndDecel: {
                        var spa = ComputeSpeedChange(exportParams, powerData, speedMin, speedMax, samplesPerSecond);
                        var spb = ComputeSpeedChange(exportParams, brakeData, speedMax, speedMin, samplesPerSecond);
                        int spac = spa.Length + spb.Length;
                        float pa = ((float)spa.Length) / spac;
                        for (int i = 0; i < spa.Length; ++i) {
                            res.PowerPoints.Add(new System.Drawing.PointF((float)i / (spac - 1), spa[i]));
                        }
                        for (int i = 0; i < spb.Length; ++i) {
                            res.BrakePoints.Add(new System.Drawing.PointF((float)i / (spac - 1) + pa, spb[i]));
                        }
                        res.PowerLocationRange = new LocationRange { Begin = 0, End = pa };
                        res.BrakeLocationRange = new LocationRange { Begin = pa, End = 1 };

                    }
                    break;
                case MotornoiseExportType.DecelAndAccel: {
                        var spa = ComputeSpeedChange(exportParams, powerData, speedMin, speedMax, samplesPerSecond);
                        var spb = ComputeSpeedChange(exportParams, brakeData, speedMax, speedMin, samplesPerSecond);
                        int spac = spa.Length + spb.Length;
                        // Here pa is the brake share of the axis because braking comes first:
                        // brake points start at 0 and power points start at pa.
                        float pa = (float)spb.Length / spac;
                        for (int i = 0; i < spa.Length; ++i) {
                            res.PowerPoints.Add(new System.Drawing.PointF((float)i / (spac - 1)+pa, spa[i]));
                        }
                        for (int i = 0; i < spb.Length; ++i) {
                            res.BrakePoints.Add(new System.Drawing.PointF((float)i / (spac - 1), spb[i]));
                        }
                        res.PowerLocationRange = new LocationRange { Begin = pa, End = 1 };
                        res.BrakeLocationRange = new LocationRange { Begin = 0, End = pa };
                    } 
                    break;
            }
            return res;
        }
        /// <summary>
        /// Each step adds func(speed) / samplesPerSecond, so a curve value of 3 at 48000 samples
        /// per second adds 0.0000625. dir is the sign of the curve at zero speed, and the loop runs
        /// while speed has not passed endSpeed in that direction; the step that crosses endSpeed is
        /// still recorded. The output is capped at 300 seconds of samples (14,400,000 at 48000). If
        /// func(0) is 0, dir is 0 and only the cap ends the loop.
        /// </summary>
        public float[] ComputeSpeedChange(WaveExportParams exportParams, MotornoiseData motornoiseData, double beginSpeed, double endSpeed, int samplesPerSecond) {
            double speed = beginSpeed;
            List<float> speedList = new List<float>();
            var func = motornoiseData.AccelerationFunc;
            int dataCount = samplesPerSecond * 300;
            var dir = Math.Sign(func(0));
            while ((endSpeed - speed) * dir >= 0 && speedList.Count < dataCount) {
                double a = func(speed) / samplesPerSecond;
                speed += a;
                // Each value is multiplied by dir, so a curve that is negative at zero speed
                // yields negated speeds.
                speedList.Add((float)speed * dir);
            }
            return speedList.ToArray();
        }
        /// <summary>
        /// Renders one pass. Speeds are stepped exactly as in ComputeSpeedChange but kept unsigned,
        /// every track is then mixed over them, and the sum is clipped to 16-bit stereo at
        /// exportParams.SamplesPerSecond. The output has one sample per speed step.
        /// </summary>
        internal MotornoisePitchFlattener.WaveContainer GenerateMotornoiseWavFile(WaveExportParams exportParams, MotornoiseData motornoiseData, double beginSpeed, double endSpeed, List<string> motorWavPath, double regenerationLimit) {
            double speed = beginSpeed;
            int samplesPerSecond = exportParams.SamplesPerSecond;
            List<double> speeds = new List<double>();
            var func = motornoiseData.AccelerationFunc;
            int dataCount = samplesPerSecond * 300;
            var dir = Math.Sign(func(0));
            while ((endSpeed - speed) * dir >= 0 && speeds.Count < dataCount) {
                double a = func(speed) / samplesPerSecond;
                speed += a;
                speeds.Add(speed);
            }

            int outputWaveDataCount = speeds.Count;

            MotornoisePitchFlattener.WaveContainer[] wavFiles = new MotornoisePitchFlattener.WaveContainer[motorWavPath.Count];
            double[] sampleRateConvert = new double[motorWavPath.Count];
            // A track that fails to parse stays null; its rate ratio below falls back to 1.0, and
            // the mixing loop skips it.
            for (int i = 0; i < motorWavPath.Count; ++i) {
                try {
                    wavFiles[i] = new MotornoisePitchFlattener.WaveContainer(motorWavPath[i]);
                } catch {
                    //wavファイルのパースエラー
                }
            }

            for(int i=0; i<sampleRateConvert.Length;++i) {
                try {
                    // Ratio of the source rate to the output rate: a 44100 Hz track mixed at 48000
                    // gives 0.91875. A null track throws here and gets 1.0.
                    sampleRateConvert[i] = (double)wavFiles[i].Header.sampleRate / samplesPerSecond;
                }
                catch {
                    sampleRateConvert[i] = 1.0;
                }
            }

            float[] resultWaveL = new float[outputWaveDataCount];
            float[] resultWaveR = new float[outputWaveDataCount];

            // Each track renders into its own buffers in parallel; only the final addition into
            // the shared result arrays takes this lock.
            object lockObj = new object();

            var options = new System.Threading.Tasks.ParallelOptions();
            options.MaxDegreeOfParallelism = Environment.ProcessorCount;
            System.Threading.Tasks.Parallel.For(0, wavFiles.Length, options, i => {
                try {
                    if (wavFiles[i] == null) {
                        return;
                    }

                    float[] data_l = new float[outputWaveDataCount];
                    float[] data_r = new float[outputWaveDataCount];

                    var wav_l = wavFiles[i].LeftWaveData;
                    var wav_r = wavFiles[i].RightWaveData;
                    int waveDataCount = Math.Min(wav_l.Count, wav_r.Count);
                    Func<double, double> getVol;
                    Func<double, double> getPitch;

                    bool usesFallbackCurves = false;

                    // Tracks beyond the volume or pitch tables use linear fallback curves: volume
                    // rises as speed/90 up to 1.0 at 90, and pitch is speed/90, so at 45 both are
                    // 0.5.
                    if (i >= motornoiseData.VolLerpList.Count || i >= motornoiseData.FreqLerpList.Count) {
                        usesFallbackCurves = true;
                        getVol = (double speed) => speed < 90 ? 0.011111111111111112 * speed : 1.0;
                        getPitch = (double speed) => speed / 90;
                    }
                    else {
                        getVol = motornoiseData.VolLerpList[i];
                        getPitch = motornoiseData.FreqLerpList[i];
                    }

                    double wavePitch = sampleRateConvert[i];
                    double vol, speedPitch;
                    double posTemp = 0;
                    int pos = 0;

                    for (int j = 0; j < outputWaveDataCount; ++j) {
                        double speedTemp = speeds[j];

                        // With table curves, samples below regenerationLimit are silent and
                        // restart the track from its first sample; fallback tracks ignore the
                        // limit.
                        if (!usesFallbackCurves && speedTemp < regenerationLimit) {
                            posTemp = 0;
                            continue;
                        }

                        vol = getVol(speedTemp);

                        // A silent stretch also rewinds the track, so each sound onset plays from
                        // the track's beginning.
                        if (vol <= 0) {
                            posTemp = 0;
                            continue;
                        }

                        speedPitch = getPitch(speedTemp);
                        // Pitch is floored at 0.01 so the read position keeps advancing.
                        speedPitch = speedPitch < 0.01 ? 0.01 : speedPitch;
                        pos = (int)posTemp;

                        // Linear interpolation between the sample at pos and the next one; at the
                        // last sample, the next one is taken from index 0 because the track loops.
                        if (posTemp < (waveDataCount - 1)) {
                            data_l[j] = (float)(vol * (wav_l[pos] + (wav_l[pos + 1] - wav_l[pos]) * (posTemp - pos)));
                            data_r[j] = (float)(vol * (wav_r[pos] + (wav_r[pos + 1] - wav_r[pos]) * (posTemp - pos)));
                        }
                        else {
                            data_l[j] = (float)(vol * (wav_l[pos] + (wav_l[0] - wav_l[pos]) * (posTemp - pos)));
                            data_r[j] = (float)(vol * (wav_r[pos] + (wav_r[0] - wav_r[pos]) * (posTemp - pos)));
                        }

                        // Advances by pitch times the rate ratio: pitch 0.5 on a 44100 Hz track
                        // rendered at 48000 moves 0.459375 source samples per output sample.
                        posTemp += speedPitch * wavePitch;

                        // The modulo wraps the position so the track repeats, and it keeps the
                        // fractional part.
                        if (posTemp >= waveDataCount) {
                            posTemp %= waveDataCount;
                        }
                    }

                    lock (lockObj) {
                        for (int j = 0; j < outputWaveDataCount; ++j) {
                            resultWaveL[j] += data_l[j];
                            resultWaveR[j] += data_r[j];
                        }
                    }

                } catch(Exception e) {
                    // A track that throws is printed and contributes nothing if it failed before
                    // the addition; the other tracks still render.
                    System.Console.WriteLine(e.ToString());
                }
            });

            // The first track's header is the template, or an empty one if it did not load. With 2
            // channels at 16 bits, blockSize is 4 and bytePerSec is 48000 * 4 = 192000.
            MotornoisePitchFlattener.WavHeader wavHeader = wavFiles[0] != null ? wavFiles[0].Header : new MotornoisePitchFlattener.WavHeader();
            wavHeader.bit = 16;
            wavHeader.channels = 2;
            wavHeader.sampleRate = (uint)samplesPerSecond;
            wavHeader.blockSize = (ushort)(wavHeader.channels * wavHeader.bit / 8);
            wavHeader.bytePerSec = wavHeader.sampleRate * wavHeader.blockSize;

            // Sums beyond the 16-bit range are clipped to it.
            Func<float, short> clip = elem => (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, elem));
            return new MotornoisePitchFlattener.WaveContainer(wavHeader, resultWaveL.Select(clip).ToList(), resultWaveR.Select(clip).ToList());
        }
    }
}
