/*
 * Declares an empty Timer class whose parameterless constructor does nothing.
 */
using System.Windows.Forms;
using System.Threading;

namespace BveTool.Timer
{
	public class Timer
	{
		public Timer()
		{
		}

	}
}
