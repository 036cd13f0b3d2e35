namespace BveTool.MotornoiseAudition {
    /*! \brief	加速時の状態
     */
    public enum AccState {
        /// <summary>
        /// Explicit values keep each state's number fixed if members get reordered.
        /// </summary>
        Power = 0,      //!< 力行状態
        Brake = 1,      //!< 減速状態
        Both = 2        //!< 力行・減速状態
    }
}
