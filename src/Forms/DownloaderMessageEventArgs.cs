// DownloaderMessageEventArgs: a status report of the course file downloader
// (Type 0 start with Value = total, 1 progress, 2 downloaded, 10 install start, 11 install progress, >=12 chapters ready).
using System;

namespace TALVITOR.ExamClient.Forms
{
    public class DownloaderMessageEventArgs : EventArgs
    {
        public DownloaderMessageEventArgs(int type, int value)
        {
            Type = type;
            Value = value;
        }

        public int Type { get; private set; }
        public int Value { get; private set; }
    }
}
