namespace TELNOTEC
{
    /// <summary>
    /// State of a turnout; also the end of the bridge or the turning direction it stands for
    /// </summary>
    public enum ThrownClosed
    {
        Thrown,
        Closed
    }

    /// <summary>
    /// State of an output or a feedback contact
    /// </summary>
    public enum OnOff
    {
        Off,
        On
    }

    /// <summary>
    /// Driving direction of a loco
    /// </summary>
    public enum Direction
    {
        Forward,
        Backward
    }
}
