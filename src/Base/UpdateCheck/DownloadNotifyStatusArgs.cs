/*
 * Carries the outcome of a download to event handlers: success flag, status text, file path,
 * caller tag and URL, all set once through the constructor.
 */
using System;

namespace Dorderex.InstrumentLink.Base.UpdateCheck
{
    public class DownloadNotifyStatusArgs : EventArgs
    {
        public bool IsOK { get; private set; }

        public string StatusDescription { get; private set; }

        public String FilePath { get; private set; }

        public Object Tag { get; private set; }

        public string Url { get; private set; }

        /// <summary>
        /// The tag is passed back unchanged so handlers can match the result to their request.
        /// </summary>
        public DownloadNotifyStatusArgs(bool isOK, string statusDescription, String filePath, Object tag, string url)
        {

            IsOK = isOK;

            StatusDescription = statusDescription;

            FilePath = filePath;

            Url = url;

            Tag = tag;
        }

    }

}
