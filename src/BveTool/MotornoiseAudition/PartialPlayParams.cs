namespace BveTool.MotornoiseAudition
{
    /// <summary>
    /// Section play: from SpeedBegin to SpeedEnd [km/h]; Direction +1 is Power, -1 Brake.
    /// </summary>
    internal class PartialPlayParams
    {
        public double SpeedBegin;
        public double SpeedEnd;
        public int Direction;
    }
}
