using System;

namespace ClassLibraryOperation.Message
{
    /// <summary>
    /// 消息提示音。
    /// </summary>
    public class PlaySound
    {
        public static void play(int SoundID)
        {
            throw new NotImplementedException("issue 10");
        }
    }
}
