/*
 * Carries the result of a text-file check to event handlers: success flag, status text, the
 * downloaded text, caller tag and URL, all set once through the constructor.
 */
using System;

namespace Dorderex.InstrumentLink.Base.UpdateCheck
{
    public class UpdateNotifyStatusArgs : EventArgs
    {
        public bool IsOK { get; private set; }

        public string StatusDescription { get; private set; }

        public string TextInFile { get; private set; }

        public Object Tag { get; private set; }

        public string Url { get; private set; }

        /// <summary>
        /// On failure, textInFile holds whatever was read before the error, which may be empty.
        /// </summary>
        public UpdateNotifyStatusArgs(bool isOK, string statusDescription, string textInFile, Object tag, string url)
        {

            IsOK = isOK;

            StatusDescription = statusDescription;

            TextInFile = textInFile;

            Url = url;

            Tag = tag;
        }

    }

}
