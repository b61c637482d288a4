/*
 * Downloads a text file over FTP on a background thread and reports the result through the
 * OnUpdateNotifyStatusChange event. Start stores the URL, credentials and caller tag, clears
 * earlier results and launches Run on a new thread, returning at once. Run fills TextInFile and
 * StatusDescription, raises the event with IsOK true or false, and finally sets IsDone. Handlers
 * therefore run on the worker thread, and callers can poll IsDone.
 */
using Dorderex.InstrumentLink.UIComponents.Connect;
using System;
using System.IO;
using System.Net;
using System.Threading;
using DeviceValueEnums = Dorderex.InstrumentLink.UIComponents.Connect.DeviceValueEnums;

namespace Dorderex.InstrumentLink.Base.UpdateCheck
{
    class UpdateCheckClass
    {
        String Username;
        String Password;

        internal bool IsDone { get; private set; }

        internal Object Tag { get; private set; }


        internal String Url { get; private set; }


        internal static String UrlType { get; set; }

        internal static DeviceValueEnums.DownloadOptions DownloadType { get; set; }

        internal String StatusDescription { get; private set; }

        internal String TextInFile { get; private set; }

        /// <summary>
        /// Starts with an empty handler, so raising the event never meets a null delegate.
        /// </summary>
        public event EventHandler<UpdateNotifyStatusArgs> OnUpdateNotifyStatusChange = delegate { };

        internal void Start(string urlToTextFile, Object tag, String username, String password)
        {
            // Reset before the thread starts, so a caller polling IsDone or reading TextInFile
            // never sees results from an earlier run.
            IsDone = false;

            Tag = tag;

            Url = urlToTextFile;

            StatusDescription = "";

            TextInFile = "";

            Username = username;

            Password = password;


            try
            {

                Thread thread = new Thread(this.Run);

                thread.Start();

            }

            catch (Exception e)
            {

                throw new Exception("Error in UpdateCheckClass and func. Start" + Environment.NewLine + e.Message);

            }





        }

        private void Run()
        {

            StreamReader reader = null;
            FtpWebResponse response = null;
            
            try
            {

                try
                {
                    // A non-FTP URL makes the cast to FtpWebRequest fail, which is caught below
                    // and reported as a failed result.
                    FtpWebRequest request = (FtpWebRequest)FtpWebRequest.Create(Url);
                    request.Method = WebRequestMethods.Ftp.DownloadFile;
                    request.Credentials = new NetworkCredential(Username, Password);
                    
                    response = (FtpWebResponse)request.GetResponse();

                    Stream responseStream = response.GetResponseStream();

                    reader = new StreamReader(responseStream);

                    TextInFile = reader.ReadToEnd();

                    StatusDescription = response.StatusDescription;

                    //close resources
                    reader.Close();
                    response.Close();


                    if (OnUpdateNotifyStatusChange != null)
                    {
                        // If a handler throws here, the catch below raises the event a second time
                        // with IsOK false.
                        OnUpdateNotifyStatusChange(false, new UpdateNotifyStatusArgs(true, StatusDescription, TextInFile, Tag, Url));
                    }

                }

                catch (Exception e)
                {
                        if (OnUpdateNotifyStatusChange != null)
                        {
                            // The exception text is appended to any status line already received;
                            // TextInFile holds text only if the full read finished before the
                            // failure.
                            OnUpdateNotifyStatusChange(this, new UpdateNotifyStatusArgs(false, StatusDescription + Environment.NewLine + e.Message, TextInFile, Tag, Url));
                        }

                }


              
            }

            catch (Exception e)
            {
                // Reached when a handler of the failure event throws.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in UpdateCheckClass and func. Run", e.Message);

            }
            finally
            {
                // Set before cleanup, so IsDone can turn true just before the resources are
                // released.
                IsDone = true;


                try
                {
                    if (reader != null)
                    {
                        // On success these are already closed; closing again is allowed, and any
                        // error here is ignored.
                        reader.Close();
                    }
                    if (response != null)
                    {
                        response.Close();
                    }
                }
                catch
                {
                }


            }



        }

    }

}
