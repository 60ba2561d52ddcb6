namespace dravalix.presentation.splash
{
    /// <summary>
    /// Startup splash that reports progress text while loading; SplashClose ends it, while Hide
    /// only removes it from view.
    /// </summary>
    public interface ISplash
    {
        /// <summary>
        /// 设置状态
        /// </summary>
        void SetStatusInfo(string NewStatusInfo);

        /// <summary>
        /// 关闭
        /// </summary>
        void SplashClose();

        /// <summary>
        /// 显示
        /// </summary>
        void Show();

        /// <summary>
        /// 隐藏
        /// </summary>
        void Hide();
    }
}
