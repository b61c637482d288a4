/*
 * Downloads one file over FTP on a background thread and reports progress and outcome through two
 * events. Start stores the URL, destination and tag, then launches Run on a new thread. Run asks
 * the server for the file size and passes it to DownloadFile, which copies the response to disk in
 * 32 KB chunks and raises ProgressInfoAvailable with a 0–100 value. OnUpdateNotifyStatusChange
 * then reports success or failure, and IsDone becomes true. CancelRunningTask sets a volatile flag
 * that the copy loop checks before each read.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;

using Dorderex.InstrumentLink.Common.Tasks;


namespace Dorderex.InstrumentLink.Base.UpdateCheck
{
    /// <summary>
    /// One instance can be reused, because Start resets all per-run properties and the cancel flag
    /// before it spawns each thread.
    /// </summary>
    internal class UpdateDownloadClass : ITaskProgressManager
    {
        /// <summary>
        /// False from Start until the finally blocks of DownloadFile or Run set it, so true covers
        /// success, failure, the empty-file case and cancellation alike.
        /// </summary>
        internal bool IsDone
        {
            get; private set;
        }

        /// <summary>
        /// Caller-supplied object, passed back unchanged in every status notification so a handler
        /// can tell downloads apart.
        /// </summary>
        internal object Tag
        {
            get; private set;
        }

        internal string Url
        {
            get; private set;
        }

        internal string DestinationPath
        {
            get; private set;
        }

        /// <summary>
        /// Only Start assigns it, to an empty string, so notifications built from it carry an empty
        /// description.
        /// </summary>
        internal string StatusDescription
        {
            get; private set;
        }

        /// <summary>
        /// Starts with a no-op delegate, so raising the event needs no subscriber.
        /// </summary>
        private event EventHandler<DownloadNotifyStatusArgs> _onUpdateNotifyStatusChange = delegate { };

        /// <summary>
        /// Volatile because CancelRunningTask writes it on the caller's thread while the download
        /// thread reads it in the copy loop and in Run.
        /// </summary>
        private volatile bool _cancelRequested;

        public event EventHandler<DownloadNotifyStatusArgs> OnUpdateNotifyStatusChange
        {
            add { this._onUpdateNotifyStatusChange += value; }
            remove { this._onUpdateNotifyStatusChange -= value; }
        }

        /// <summary>
        /// Returns as soon as the worker thread starts, and the outcome arrives later through the
        /// events. The properties are set before the thread starts, so Run reads this call's
        /// values. A failure to create or start the thread is rethrown with the original message
        /// appended.
        /// </summary>
        internal void Start(string urlToFile, string destinationPath, object tag)
        {
            IsDone = false;
            _cancelRequested = false;
            Tag = tag;
            Url = urlToFile;
            DestinationPath = destinationPath;
            StatusDescription = "";

            try
            {
                Thread myThread2 = new Thread(Run);
                myThread2.Start();
            }
            catch (Exception ex)
            {
                throw new Exception("Error in UpdateCheckClass and func. Start" + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Sends an FTP size request with the application's FTP credentials and returns the
        /// reported ContentLength. Run treats 0 or less as an empty file, and errors are rethrown
        /// for Run's outer handler to log.
        /// </summary>
        private long GetFileSize(string url)
        {
            FtpWebResponse response = null;

            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url);
                request.Method = WebRequestMethods.Ftp.GetFileSize;
                request.Credentials = new NetworkCredential(AppConst.FtpUserName(), AppConst.FtpPassword());

                response = (FtpWebResponse)request.GetResponse();
                long fileSize = response.ContentLength;

                response.Close();

                return fileSize;
            }
            catch (Exception ex)
            {
                throw new Exception("Error in UpdateCheckClass and func. GetFileSize" + Environment.NewLine + ex.Message);
            }
            finally
            {
                // Closes the response if GetResponse succeeded but a later step threw. Errors from
                // a repeated close are ignored.
                try
                {
                    if (response != null)
                        response.Close();
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Copies the FTP file to destinationPath and reports progress against lengthInTotal, which
        /// Run only passes when it is above zero. On cancel it returns without a final event. On
        /// error it raises a TaskStepFailed event and rethrows. The finally block sets IsDone and
        /// closes whatever was opened.
        /// </summary>
        public void DownloadFile(string url, string destinationPath, long lengthInTotal)
        {
            
            FtpWebResponse webResponse = null;
            StreamWriter streamWriter = null;
            StreamReader streamReader = null;

            try
            {
                FtpWebRequest webRequest = (FtpWebRequest)WebRequest.Create(url);

                try
                {
                    webRequest.Method = WebRequestMethods.Ftp.DownloadFile;
                    webRequest.Credentials = new NetworkCredential(AppConst.FtpUserName(), AppConst.FtpPassword());

                    webResponse = (FtpWebResponse)webRequest.GetResponse();

                    Stream responseStream = webResponse.GetResponseStream();

                    // The StreamWriter serves only for its BaseStream, so bytes reach the file
                    // without text encoding. The StreamReader only wraps the response stream, so
                    // closing it also closes that stream.
                    streamWriter = new StreamWriter(destinationPath);
                    streamReader = new StreamReader(responseStream);

                    Stream outputStream = streamWriter.BaseStream;

                    long lengthOfBytes = 0;
                    byte[] buffer = new byte[32 * 1024];

                    int bytesRead;
                    // The flag is checked before each Read, so a cancel stops the copy after at
                    // most one more chunk. A Read that returns 0 marks the end of the file.
                    while (!_cancelRequested && (bytesRead = responseStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        outputStream.Write(buffer, 0, bytesRead);

                        lengthOfBytes += bytesRead;
                        // Handler exceptions are swallowed so that a failing progress subscriber
                        // cannot stop the copy.
                        try
                        {
                            if (_taskprogressinfoavailable != null)
                            {
                                ProgressInfoAvailableEventArgs ie_progInfo = new ProgressInfoAvailableEventArgs();
                                ie_progInfo.ProgressInfo = new ProgressInfo();
                                ie_progInfo.ProgressInfo.TaskTotalStepCount = 100;
                                ie_progInfo.ProgressInfo.StepResult = ProgressInfoStepResult.TaskStepSuccessful;

                                // Equals lengthOfBytes / lengthInTotal * 100. With 200000 bytes in
                                // total and 50000 read, (1 + (-150000 / 200000.0)) * 100 = 25. The
                                // double cast makes the division fractional.
                                double TaskStepsExecutedSuccessfullyCount = ((1 + (lengthOfBytes - lengthInTotal) / (double)lengthInTotal) * 100);

                                ie_progInfo.ProgressInfo.TaskStepsExecutedSuccessfullyCount = (int)Math.Floor(TaskStepsExecutedSuccessfullyCount);

                                _taskprogressinfoavailable(this, ie_progInfo);
                            }
                        }
                        catch
                        { }
                    }

                    // A cancelled download leaves the partial file on disk. The finally block
                    // closes the streams, and no TaskSuccessful event is raised.
                    if (_cancelRequested)
                        return;

                    streamWriter.Close();
                    streamReader.Close();

                    // Raised only after both streams are closed, so the file is complete on disk
                    // when handlers see 100.
                    if (_taskprogressinfoavailable != null)
                    {
                        ProgressInfoAvailableEventArgs ie_progInfo = new ProgressInfoAvailableEventArgs();
                        ie_progInfo.ProgressInfo = new ProgressInfo();
                        ie_progInfo.ProgressInfo.StepResult = ProgressInfoStepResult.TaskSuccessful;
                        ie_progInfo.ProgressInfo.TaskTotalStepCount = 100;
                        ie_progInfo.ProgressInfo.TaskStepsExecutedSuccessfullyCount = 100;

                        _taskprogressinfoavailable(this, ie_progInfo);
                    }
                }
                catch (Exception ex)
                {
                    // Reports the failure as TaskStepFailed, then rethrows so that Run logs it and
                    // raises a failed status.
                    if (_taskprogressinfoavailable != null)
                    {
                        ProgressInfoAvailableEventArgs ie_progInfo = new ProgressInfoAvailableEventArgs();
                        ie_progInfo.ProgressInfo = new ProgressInfo();
                        ie_progInfo.ProgressInfo.StepResult = ProgressInfoStepResult.TaskStepFailed;
                        ie_progInfo.ProgressInfo.TaskTotalStepCount = 100;
                        ie_progInfo.ProgressInfo.TaskStepsExecutedSuccessfullyCount = 100;

                        _taskprogressinfoavailable(this, ie_progInfo);
                    }

                    throw new Exception("Error in UpdateCheckClass and func. CopyStream" + Environment.NewLine + ex.Message);
                }
            }
            finally
            {
                try
                {
                    IsDone = true;

                    if (streamWriter != null)
                        streamWriter.Close();
                    if (streamReader != null)
                        streamReader.Close();
                    if (webResponse != null)
                        webResponse.Close();
                }
                catch
                { }
            }
        }

        

        /// <summary>
        /// Worker-thread body. An empty file, a download error and a size-query error each raise a
        /// status with success false. The success status is skipped if a cancel has arrived,
        /// because CancelRunningTask raises its own. IsDone is set true on every path.
        /// </summary>
        private void Run()
        {
            try
            {
                long fileSize = GetFileSize(Url);

                if (fileSize > 0)
                {
                    try
                    {
                        DownloadFile(Url, DestinationPath, fileSize);

                        if (_onUpdateNotifyStatusChange != null && !_cancelRequested)
                            _onUpdateNotifyStatusChange(false, new DownloadNotifyStatusArgs(true, StatusDescription, DestinationPath, Tag, Url));
                    }
                    catch (Exception ex)
                    {

                        // Logged with false as the first argument, unlike the size-query failure
                        // below. The notification that follows carries StatusDescription, not the
                        // exception text.
                        ProgramLogCSVFileClass.AddToProgramLogFile(false,"Error in UpdateDownloadClass and func. Run()", ex.Message);

                        if (_onUpdateNotifyStatusChange != null)
                            _onUpdateNotifyStatusChange(this, new DownloadNotifyStatusArgs(false, StatusDescription, DestinationPath, Tag, Url));
                    }
                }
                else
                {
                    // Reached when the server reports a size of 0 or less, and no download is
                    // attempted.
                    if (_onUpdateNotifyStatusChange != null)
                        _onUpdateNotifyStatusChange(this, new DownloadNotifyStatusArgs(false, "No Bytes in file", DestinationPath, Tag, Url));
                }
            }
            catch (Exception exx)
            {
                // Catches failures from GetFileSize, whose message is forwarded as the status
                // description.
                ProgramLogCSVFileClass.AddToProgramLogFile(true,"Error in UpdateCheckClass and func. Run", exx.Message);

                if (_onUpdateNotifyStatusChange != null)
                    _onUpdateNotifyStatusChange(this, new DownloadNotifyStatusArgs(false, exx.Message, DestinationPath, Tag, Url));
            }
            finally
            {
                IsDone = true;
            }
        }

        #region TaskProgressinfoAvailable

        /// <summary>
        /// Unlike the status event it starts null, so each raise checks it first.
        /// </summary>
        private event EventHandler<ProgressInfoAvailableEventArgs> _taskprogressinfoavailable;

        /// <summary>
        /// Occurs, when information about the progress of a part of a class instance's task execution is
        /// available.
        /// </summary>
        public event EventHandler<ProgressInfoAvailableEventArgs> ProgressInfoAvailable
        {
            add { _taskprogressinfoavailable += value; }
            remove { _taskprogressinfoavailable -= value; }
        }

        private event EventHandler<ProgressInfoTextArgs> _showProgressInfoText;

        /// <summary>
        /// Occurs, when information about the progress of a part of a class instance's task execution is
        /// available. The information is returned as a string argument.
        /// </summary>
        public event EventHandler<ProgressInfoTextArgs> ProgressInfoText
        {
            add { _showProgressInfoText += value; }
            remove { _showProgressInfoText -= value; }
        } 
        #endregion

        

        #region CancelRunningTask

        /// <summary>
        /// Meant to be called from another thread while a download runs. It raises the failed
        /// status and a TaskCanceled event at once on the caller's thread, before the copy loop
        /// notices the flag. DownloadFile then returns at its next check.
        /// </summary>
        public void CancelRunningTask()
        {
            _cancelRequested = true;

            if ((_onUpdateNotifyStatusChange != null))
                _onUpdateNotifyStatusChange(this, new DownloadNotifyStatusArgs(false, "", DestinationPath, Tag, Url));

            try
            {
                if (_taskprogressinfoavailable != null)
                {
                    ProgressInfoAvailableEventArgs ie_progInfo = new ProgressInfoAvailableEventArgs();
                    ie_progInfo.ProgressInfo = new ProgressInfo();
                    ie_progInfo.ProgressInfo.StepResult = ProgressInfoStepResult.TaskCanceled;
                    ie_progInfo.ProgressInfo.TaskTotalStepCount = 100;
                    ie_progInfo.ProgressInfo.TaskStepsExecutedSuccessfullyCount = 100;

                    _taskprogressinfoavailable(this, ie_progInfo);
                }
            }
            catch
            { }
        } 
        #endregion

        
    }

    
}
