/*
 * Holds plain settings for panel lamps and needles, and a container that reads a 16-bit stereo PCM
 * RIFF WAVE file into separate left and right sample lists and writes those lists back out. Load
 * walks the RIFF chunks to find "fmt " and "data", fills Header, then splits each interleaved
 * frame into the two lists. Save rebuilds a fixed 44-byte header from Header.sampleRate and the
 * list lengths, so Load or the list constructor must supply those first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.DirectX.DirectSound;
using MyFileIO;

namespace Bvets5.Parameter {
	public class Panel {
		public Panel() {
		}
	}
	/// <summary>
	/// Same placement fields as Needle, without any of the rotation or motion settings.
	/// </summary>
	public class PilotLamp {
		public string Subject;
		public Point Location;
		public string DaytimeImage;
		public string NighttimeImage;
		public Color TransparentColor;
		public int Layer;
		public PilotLamp() { }
	}
	public class Needle {
		public string Subject;	// 表示名
		public Point Location;	// 画像左上の設置位置
		public string DaytimeImage;	// 昼画面画像ファイル
		public string NighttimeImage;	// 夜画面画像ファイル
		public Color Color;	// 描画線の色
		public Color TransparentColor;	// 透過色
		public Point Origin;	// 回転軸位置
		public int Layer;	// 配置レイヤー
		public double Radius;	// 針の長さ
		public double InitialAngle;	// 針の描画開始角度(度単位)
		public double LastAngle;	// 針の描画終了角度(度単位)
		public double Minimum;	// 針の可動下限値
		public double Maximum;	// 針の可動上限値
		public double NaturalFreq;
		public double DampingRatio;
		public Needle() { }
	}
}
namespace MotornoisePitchFlattener {
	/// <summary>
	/// Fields follow the byte order of a RIFF WAVE header; the four Byte[] fields hold
	/// four-character chunk tags read as raw bytes.
	/// </summary>
	public struct WavHeader {
        public Byte[] riffID;
        public UInt32 size;
        public Byte[] wavID;
        public Byte[] fmtID;
        public UInt32 fmtSize;
        public UInt16 format;
        public UInt16 channels;
        public UInt32 sampleRate;
        public UInt32 bytePerSec;
        public UInt16 blockSize;
        public UInt16 bit;
        public Byte[] dataID;
        public UInt32 dataSize;
    }

	public class WaveContainer {
		public WavHeader Header;
		public List<short> LeftWaveData = new List<short>(), RightWaveData = new List<short>();
		string fileName;
		System.IO.MemoryStream listenStream;
		System.Media.SoundPlayer player;
		public WaveContainer() { }
		public WaveContainer(string path) { Load(path); }
		/// <summary>
		/// The lists are stored by reference, so later changes through either the caller's lists or
		/// this object show up in both.
		/// </summary>
		public WaveContainer(WavHeader header, List<short> left, List<short> right) {
			Header = header; LeftWaveData = left; RightWaveData = right;
		}
		/// <summary>
		/// Reads the samples into LeftWaveData and RightWaveData.
		/// </summary>
		public void Load( string file ) {
			fileName = file;
			Header = new WavHeader();

            // Fresh lists are assigned before reading, so lists obtained from an earlier load are
            // left untouched, and a rejected file leaves both lists empty.
            List<Int16> lch = LeftWaveData = new List<short>();
            List<Int16> rch = RightWaveData = new List<short>();

            List<Int16>[] hoge = new List<short>[2];
            hoge[0] = new List<short>();
            hoge[1] = new List<short>();
            hoge[0].Add(1);
            hoge[0].Add(2);
            hoge[0].Add(4);
            hoge[0].Add(5);
            hoge[0].Add(6);
            hoge[1].Add(5);
            hoge[1].Add(6);

            using( FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read) ) {
                using( var br = new BinaryReader(fs) ) {
                    try {
                        Header.riffID = br.ReadBytes(4);
                        Header.size = br.ReadUInt32();
                        Header.wavID = br.ReadBytes(4);
                        Header.fmtID = br.ReadBytes(4);
                        Header.fmtSize = br.ReadUInt32();
                        // Chunks before fmt (e.g. LIST) are skipped with their padding byte.
                        while( System.Text.Encoding.ASCII.GetString(Header.fmtID) != "fmt " ) {
                            // RIFF pads odd-sized chunks to an even length, so a 27-byte chunk is
                            // skipped as 28 bytes.
                            fs.Seek(Header.fmtSize + Header.fmtSize % 2, SeekOrigin.Current);
                            Header.fmtID = br.ReadBytes(4);
                            Header.fmtSize = br.ReadUInt32();
                        }


                        Header.format = br.ReadUInt16();
                        Header.channels = br.ReadUInt16();
                        Header.sampleRate = br.ReadUInt32();
                        Header.bytePerSec = br.ReadUInt32();
                        Header.blockSize = br.ReadUInt16();
                        Header.bit = br.ReadUInt16();

                        // Format bytes past the 16 read above, and any chunks between fmt and
                        // data, are skipped with their padding bytes.
                        fs.Seek(Header.fmtSize + Header.fmtSize % 2 - 16, SeekOrigin.Current);
                        Header.dataID = br.ReadBytes(4);
                        Header.dataSize = br.ReadUInt32();
                        while( System.Text.Encoding.ASCII.GetString(Header.dataID) != "data" ) {
                            fs.Seek(Header.dataSize + Header.dataSize % 2, SeekOrigin.Current);
                            Header.dataID = br.ReadBytes(4);
                            Header.dataSize = br.ReadUInt32();
                        }
                        // The check comes after the chunk walk, so the stream is already at the
                        // sample data when the method returns early.
                        if( Header.bit != 16 || Header.channels != 2 ) {
                            MessageBox.Show(
                                "読み込めるフォーマットは16bit, ステレオのみです。",
                                "エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation
                            );
                            return;
                        }


                        // The frame count is dataSize / blockSize; with blockSize 4, a 4000-byte
                        // data chunk yields 1000 left and 1000 right samples, read left first as
                        // stored in each frame.
                        for( int i = 0; i < Header.dataSize / Header.blockSize; i++ ) {
                            lch.Add((Int16)br.ReadUInt16() );
                            rch.Add((Int16)br.ReadUInt16() );
                        }
                    } finally {
                        if( br != null ) br.Close();
                        if( fs != null ) fs.Close();
                    }
                }


            }
		}


		/// <summary>
		/// Writes a 16-bit stereo PCM RIFF WAVE file at Header.sampleRate.
		/// </summary>
		public void Save(string path) {
			// Only frames present in both channels are written, so extra samples in the longer
			// list are dropped.
			int n = Math.Min(LeftWaveData.Count, RightWaveData.Count);
			using (var bw = new BinaryWriter(File.Create(path))) {
				// 36 covers "WAVE" (4), the fmt chunk with its header (8 + 16) and the data chunk
				// header (8); with n = 1000 frames, RIFF size is 4036 and data size is 4000.
				bw.Write("RIFF".ToCharArray()); bw.Write((uint)(36 + n * 4));
				bw.Write("WAVEfmt ".ToCharArray()); bw.Write(16u);
				// Byte rate is sampleRate × 4 for two 16-bit channels, e.g. 44100 Hz gives 176400;
				// the next line writes block align 4 and 16 bits per sample.
				bw.Write((ushort)BveTool.InterleavedWaveBuffer.WaveFormatTag.Pcm); bw.Write((ushort)2); bw.Write(Header.sampleRate); bw.Write(Header.sampleRate * 4);
				bw.Write((ushort)4); bw.Write((ushort)16);
				bw.Write("data".ToCharArray()); bw.Write((uint)(n * 4));
				for (int i = 0; i < n; i++) { bw.Write(LeftWaveData[i]); bw.Write(RightWaveData[i]); }
			}
		}


		public bool ReplaceBuffer( List<Int16> l, List<Int16> r ) {
			List<Int16> lch = new List<short>();
            List<Int16> rch = new List<short>();


			return true;
		}


		public bool SoundPlay() {
			return true;
		}


		public bool SoundStop() {
			return true;
		}


		bool createOutputBuffer() {
			return true;
		}
	}
}
