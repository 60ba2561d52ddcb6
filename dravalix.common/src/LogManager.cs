/*
 * Writes timestamped, level-tagged lines to a log file chosen by log type and the date, under a
 * startup or given directory. Each constructor resolves the file path once, so an instance keeps
 * writing to the file for the day it was created. Every write method first checks
 * SystemConfig.RemoteConfig and its LogLevel, and returns silently when either is missing. Debug
 * then needs level DEBUG, Info needs INFO or DEBUG, and Error writes at any level. Formatted text
 * goes to one FileManager in append mode, and the stack-trace overloads add up to seven frame
 * lines below the message.
 */
using System;
using System.Text;
using System.Diagnostics;
using dravalix.common.file_IO;
using dravalix.datamodel;

namespace dravalix.common
{
    public class LogManager
    {
        /// <summary>
        /// Full log file path, fixed by the constructor from the log type, the base directory and
        /// the date at construction time.
        /// </summary>
        private string m_filePath;
        private int m_logLevel;

        /// <summary>
        /// 默认情况下，LogType是LogType.Manager的对象
        /// </summary>
        public LogManager()
            : this(LogType.Manager, Global.StartupPath)
        {

        }

        /// <summary>
        /// 默认情况下，StartupPatn是Global.StartupPath的对象
        /// </summary>
        /// <param name="type"></param>
        public LogManager(LogType type)
            : this(type, Global.StartupPath)
        {

        }

        /// <summary>
        /// Shared writer for all methods; every call passes m_filePath with FileMode.Append, which
        /// adds to the end of an existing file or creates a new one.
        /// </summary>
        private dravalix.common.file_IO.FileManager fileManager = new FileManager();
        /// <summary>
        /// 用以生成日志对象
        /// </summary>
        /// <param name="type">日志类型</param>
        /// <param name="path">存储日志的路径</param>
        public LogManager(LogType type, string path)
        {
            // A null or empty directory falls back to the root of drive C, so the log goes into a
            // log subfolder there.
            if (string.IsNullOrEmpty(path))
            {
                path = @"C:\";
            }

            // Each type selects its own file-name prefix, and any unlisted value gets the same
            // name as Manager. The date part is taken once here, so an instance that lives past
            // midnight keeps the earlier day's file.
            switch (type)
            {
                case LogType.Manager:
                    // For example, path D:\app gives D:\app\log\DRAVALIX_RManager_yyyy-MM-dd.log.
                    m_filePath = string.Format(@"{0}\log\DRAVALIX_RManager_{1}.log", path,
                        DateTime.Now.ToString("yyyy-MM-dd"));
                    break;
                case LogType.Database:
                    m_filePath = string.Format(@"{0}\log\DRAVALIX_RManager(DB)_{1}.log", path,
                        DateTime.Now.ToString("yyyy-MM-dd"));
                    break;
                case LogType.Socket:
                    m_filePath = string.Format(@"{0}\log\DRAVALIX_RManager(socket)_{1}.log", path,
                       DateTime.Now.ToString("yyyy-MM-dd"));
                    break;
                case LogType.QEManager:
                    m_filePath = string.Format(@"{0}\log\QEManager_{1}.log", path,
                       DateTime.Now.ToString("yyyy-MM-dd"));
                    break;
                case LogType.BEManager:
                    m_filePath = string.Format(@"{0}\log\BEManager_{1}.log", path,
                      DateTime.Now.ToString("yyyy-MM-dd"));
                    break;
                default:
                    m_filePath = string.Format(@"{0}\log\DRAVALIX_RManager_{1}.log", path,
                       DateTime.Now.ToString("yyyy-MM-dd"));
                    break;
            }
        }

        /// <summary>
        /// 写Debug类型的日志
        /// </summary>
        /// <param name="str"></param>
        public void Debug(string str)
        {
            // With no remote configuration or no configured level, nothing is logged at any level.
            if (SystemConfig.RemoteConfig == null || SystemConfig.RemoteConfig.General.LogLevel == null)
            { return; }
            // The comparison ignores case through ToUpper, so settings such as "debug" or "Debug"
            // also turn on this output.
            if (SystemConfig.RemoteConfig.General.LogLevel.ToUpper() != "DEBUG")
            { return; }
            string s = string.Format("{0} {1} {2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "[DEBUG ]", str);
            fileManager.WriteLIne(m_filePath, s, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.Write);
        }

        /// <summary>
        /// 写Info类型的日志
        /// </summary>
        /// <param name="str"></param>
        public void Info(string str)
        {
            if (SystemConfig.RemoteConfig == null || SystemConfig.RemoteConfig.General.LogLevel == null)
            { return; }
            // Info lines are kept when the level is INFO or DEBUG, so DEBUG is the most verbose
            // setting, and any other value, for example ERROR, suppresses them.
            if (SystemConfig.RemoteConfig.General.LogLevel.ToUpper() != "INFO"
                && SystemConfig.RemoteConfig.General.LogLevel.ToUpper() != "DEBUG")
            { return; }
            string s = string.Format("{0} {1} {2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "[INFO ]", str);
            fileManager.WriteLIne(m_filePath, s, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.Write);
        }

        public void Info(Exception ex)
        {
            if (SystemConfig.RemoteConfig == null || SystemConfig.RemoteConfig.General.LogLevel == null)
            { return; }
            if (SystemConfig.RemoteConfig.General.LogLevel.ToUpper() != "INFO"
               && SystemConfig.RemoteConfig.General.LogLevel.ToUpper() != "DEBUG")
            { return; }
            // The exception text comes from Common.ExtractExceptionMsg, and the formatted line is
            // then handed to Info(string), which repeats the level check before writing.
            string exceptionText = Common.ExtractExceptionMsg(ex);
            string s = string.Format("{0} {1} {2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "[INFO ]", exceptionText);
            Info(s);
        }

        /// <summary>
        /// 写Error类型的日志
        /// </summary>
        /// <param name="str"></param>
        public void Error(string str)
        {
            // Error output only needs some level to be configured; the value is not compared, so
            // errors are written under DEBUG, INFO or any other setting.
            if (SystemConfig.RemoteConfig == null || SystemConfig.RemoteConfig.General.LogLevel == null)
            { return; }
            string s = string.Format("{0} {1} {2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "[ERROR ]", str);
            fileManager.WriteLIne(m_filePath, s, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.Write);
        }

        /// <summary>
        /// 写Error类型的日志
        /// </summary>
        /// <param name="ex">写异常信息</param>
        public void Error(Exception ex)
        {
            if (SystemConfig.RemoteConfig == null || SystemConfig.RemoteConfig.General.LogLevel == null)
            { return; }
            string str = Common.ExtractExceptionMsg(ex);
            string s = string.Format("{0} {1} {2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "[ERROR ]", str);
            fileManager.WriteLIne(m_filePath, s, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.Write);
        }

        /// <summary>
        /// 写Error类型的日志
        /// </summary>
        /// <param name="str"></param>
        /// <param name="st"></param>
        public void Error(string str, StackTrace st)
        {
            if (SystemConfig.RemoteConfig == null || SystemConfig.RemoteConfig.General.LogLevel == null)
            { return; }
            string s = string.Format("{0} {1} {2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "[ERROR ]", str);
            // deep counts appended frames, and the limit is checked after each append, so at most
            // seven frames are written. For example, a twelve-frame trace yields frames 0 through
            // 6: the seventh append happens at deep 6, and 6 > 5 then breaks the loop.
            int deep = 0;
            StringBuilder builder = new StringBuilder();
            foreach (StackFrame sf in st.GetFrames())
            {
                builder.Append(string.Format("-> FileName:{0}, Method:{1}, Line:{2}", sf.GetFileName(), sf.GetMethod(), sf.GetFileLineNumber()));
                builder.Append(Environment.NewLine);
                if (deep > 5)
                { break; }
                deep++;
            }
            // The message line is followed by the frame lines, each ending in a newline, and the
            // whole block is passed to the writer in a single call.
            s += Environment.NewLine;
            s += builder.ToString();

            fileManager.WriteLIne(m_filePath, s, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.Write);
        }

        /// <summary>
        /// 写Error类型的日志
        /// </summary>
        /// <param name="ex">写异常信息</param>
        /// <param name="st"></param>
        public void Error(Exception ex, StackTrace st)
        {
            if (SystemConfig.RemoteConfig == null || SystemConfig.RemoteConfig.General.LogLevel == null)
            { return; }
            // Works like Error(string, StackTrace), except that the message comes from the
            // exception through Common.ExtractExceptionMsg.
            string str = Common.ExtractExceptionMsg(ex);
            string s = string.Format("{0} {1} {2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "[ERROR ]", str);
            int deep = 0;
            StringBuilder builder = new StringBuilder();
            foreach (StackFrame sf in st.GetFrames())
            {
                builder.Append(string.Format("-> FileName:{0}, Method:{1}, Line:{2}", sf.GetFileName(), sf.GetMethod(), sf.GetFileLineNumber()));
                builder.Append(Environment.NewLine);
                if (deep > 5)
                { break; }
                deep++;
            }
            s += Environment.NewLine;
            s += builder.ToString();
            fileManager.WriteLIne(m_filePath, s, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.Write);
        }

        /// <summary>
        /// 写Error类型的日志
        /// </summary>
        /// <param name="title">日志标题</param>
        /// <param name="ex">写异常信息</param>
        /// <param name="st"></param>
        public void Error(string title, Exception ex, StackTrace st)
        {
            if (SystemConfig.RemoteConfig == null || SystemConfig.RemoteConfig.General.LogLevel == null)
            { return; }
            string str = Common.ExtractExceptionMsg(ex);
            string s = string.Format("{0} {1} {2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "[ERROR ]", str);
            int deep = 0;
            StringBuilder builder = new StringBuilder();
            // The title goes on its own line between the message line and the frame list.
            builder.Append(title);
            builder.Append(Environment.NewLine);
            foreach (StackFrame sf in st.GetFrames())
            {
                builder.Append(string.Format("-> FileName:{0}, Method:{1}, Line:{2}", sf.GetFileName(), sf.GetMethod(), sf.GetFileLineNumber()));
                builder.Append(Environment.NewLine);
                if (deep > 5)
                { break; }
                deep++;
            }
            s += Environment.NewLine;
            s += builder.ToString();
            fileManager.WriteLIne(m_filePath, s, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.Write);
        }
    }
}
