namespace BveTool.MotornoiseAudition
{
    /// <summary>
    /// イベントで一つの値を渡す
    /// </summary>
    public class EventArgs<T> : System.EventArgs
    {
        public EventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }
    }
}
