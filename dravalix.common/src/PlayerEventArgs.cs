/*
 * Event-argument types for a media player. Opening a file carries the file name, an error carries
 * a numeric error number, and play, pause, stop and close carry nothing beyond EventArgs.
 */
using System;

namespace dravalix.common
{
    #region 播放器事件参数信息
    /// <summary>
    /// 打开媒体文件时发生
    /// </summary>
    public class OpenFileEventArgs : EventArgs
    {
        /// <summary>
        /// Set only by the constructor and readonly afterward; the constructor stores whatever name
        /// it is given.
        /// </summary>
        public readonly string FileName; // 媒体文件名

        public OpenFileEventArgs(string filename)
        {
            FileName = filename;
        }
    }
    /// <summary>
    /// 播放媒体文件时发生
    /// </summary>
    public class PlayFileEventArgs : EventArgs
    {
        public PlayFileEventArgs()
        {
        }
    }
    /// <summary>
    /// 暂停媒体文件时发生
    /// </summary>
    public class PauseFileEventArgs : EventArgs
    {
        public PauseFileEventArgs()
        {
        }
    }
    /// <summary>
    /// 停止媒体文件时发生
    /// </summary>
    public class StopFileEventArgs : EventArgs
    {
        public StopFileEventArgs()
        {
        }
    }
    /// <summary>
    /// 关闭媒体文件时发生
    /// </summary>
    public class CloseFileEventArgs : EventArgs
    {
        public CloseFileEventArgs()
        {
        }
    }
    /// <summary>
    /// 当播放出错时发生
    /// </summary>
    public class ErrorEventArgs : EventArgs
    {
        public readonly long ErrNum; // Error number

        /// <summary>
        /// The given code is stored unchanged in ErrNum and cannot be altered after construction.
        /// </summary>
        public ErrorEventArgs(long Err)
        {
            ErrNum = Err;
        }
    }
    #endregion
}
