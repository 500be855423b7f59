/*
 * States of the player; FrmMain starts a play's next file on Stopped.
 */
namespace Avatar
{
    /// <summary>
    /// 播放状态
    /// </summary>
    public enum PlayStates
    {
        Playing,
        Paused,
        Stalled,
        Stopped
    }
}
