/*
 * Wraps NumericUpDown so that assigning Value outside the Minimum..Maximum range stores the nearer
 * bound instead of passing the value to the base setter, and records each ValueChanged
 * subscription in a private delegate as well as on the base event.
 */
using System;
using System.Windows.Forms;

namespace ExtendedControls
{
	public class NumericUpDownSafe : NumericUpDown
	{

		private bool bypassEvent;
		/// <summary>
		/// 外部で処理されているValueChangedイベントのハンドラ
		/// </summary>
		private EventHandler eventHandler;

		/// <summary>
		/// イベント
		/// </summary>
		public new event EventHandler ValueChanged
		{
			add
			{
				this.eventHandler += value;
				base.ValueChanged += value;
			}
			remove
			{
				this.eventHandler -= value;
				base.ValueChanged -= value;
			}
		}

		/// <summary>
		/// Valueプロパティの値を取得、設定します
		/// </summary>
		public new decimal Value
		{
			get
			{
				return base.Value;
			}
			set
			{
				// For example, with Maximum 100, assigning 150 stores 100, and with Minimum 0,
				// assigning -5 stores 0.
				if (value > Maximum)
				{
					base.Value = Maximum;
					return;
				}
				if (value < Minimum)
				{
					base.Value = Minimum;
					return;
				}
				base.Value = value;
			}
		}

	}
}
