namespace selvovel
{
    /// <summary>
    /// User level, raised by WinLogin
    /// </summary>
    public enum UsrLvl
    {
        ulUser,                 // default level
        ulMove,                 // may move the spot
        ulZero                  // may zero the motor
    }

    /// <summary>
    /// Progress of a verify code on its way to the device
    /// </summary>
    public enum VerifyCodeState
    {
        Initial,
        WaitforWriteDone,       // code is set, the link writes it next cycle
        WriteDone               // the link has written the code
    }

    /// <summary>
    /// Motion state, read back from MotorSta
    /// </summary>
    public enum MoveUpdate
    {
        muIdle,
        muMoving
    }

    /// <summary>
    /// Connect button state
    /// </summary>
    public enum ComSta
    {
        csDisconnected,
        csConnected
    }
}
