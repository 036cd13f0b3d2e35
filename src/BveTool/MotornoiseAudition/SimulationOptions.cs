using System.Collections.Generic;

namespace BveTool.MotornoiseAudition
{
	/// <summary>
	/// Acceleration profile for the preview; the constructor values match the Settings field
	/// defaults.
	/// </summary>
	public class SimulationOptions
	{
		private List<int> inactiveIndexes = new List<int>();
		
		public SimulationOptions()
		{
			this.Deceleration = 2;
			this.A0 = (decimal)2.5;
			this.A1 = (decimal)2.5;
			this.V1 = 40;
			this.V2 = 65;
			this.E = 2;
		}
		
		/// <summary>
		/// 停車時加速度 [km/h/s]
		/// </summary>
		public decimal A0
		{
			get;
			set;
		}
		/// <summary>
		/// ジャーク限界帰着速度での加速度 [km/h/s]
		/// </summary>
		public decimal A1
		{
			get;
			set;
		}
		/// <summary>
		/// ジャーク限界 [km/h]
		/// </summary>
		public decimal V1
		{
			get;
			set;
		}
		/// <summary>
		/// 最高速度 [km/h]
		/// </summary>
		public decimal V2
		{
			get;
			set;
		}
		/// <summary>
		/// 指数
		/// </summary>
		public decimal E
		{
			get;
			set;
		}
		/// <summary>
		/// 減速度 [km/h/s]
		/// </summary>
		public decimal Deceleration
		{
			get;
			set;
		}
		/// <summary>
		/// 最高速域での開始速度 [km/h]
		/// </summary>
		public decimal SpeedBegin
		{
			get;
			set;
		}
		/// <summary>
		/// 最高速域での終了速度 [km/h]
		/// </summary>
		public decimal SpeedEnd
		{
			get;
			set;
		}
		/// <summary>
		/// 音源ファイルが未登録/再生非対応のトラックインデックス。
		/// </summary>
		public List<int> InactiveIndexes
		{
			get
			{
				return this.inactiveIndexes;
			}
			set
			{
				// A null assignment, such as from a deserializer, is replaced by an empty list so
				// readers need no null check.
				this.inactiveIndexes = value ?? new List<int>();
			}
		}
	}
}
