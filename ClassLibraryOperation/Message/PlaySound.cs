/*
 * Plays chimes.wav from the startup folder through SoundPlayer without waiting for it to finish.
 * Any exception, such as a missing or unreadable file, is swallowed, so then nothing sounds.
 */
using System;
using System.Windows.Forms;

namespace ClassLibraryOperation.Message
{
    /// <summary>
    /// 消息提示音。
    /// </summary>
    public class PlaySound
    {
        /// <summary>
        /// 播放程序目录下的提示音 chimes.wav（与主窗口留言闪烁的提示音相同）；没有或不能播放时不出声。
        /// </summary>
        public static void play(int SoundID)
        {
            try
            {
                System.Media.SoundPlayer sd = new System.Media.SoundPlayer(Application.StartupPath + "\\chimes.wav");
                sd.Play();
            }
            catch
            { }
        }
    }
}
