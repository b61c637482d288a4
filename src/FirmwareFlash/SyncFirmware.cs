/*
 * Sends a firmware image to a USB-attached control unit on a worker thread and reports progress
 * and dialog text to listeners. Start stores the image, clears the cancel flag and runs Run on a
 * new thread. Run calls commandBurnControlUnit and then sets IsDone. commandBurnControlUnit sends
 * an inhibit-logging command, streams the image through putDeviceFile (progress 0 to
 * m_WriteFileDataPct), sends a program-flash command with the length and CRC, and then paces
 * time-estimated progress toward 100. m_pctNow and m_cancelRequested are shared between the worker
 * and CancelRunningTask, which refuses to cancel while progress sits in the range where flashing
 * is assumed to be running.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using static System.Math;
using System.Threading;
using System.Windows;

using Dorderex.InstrumentLink.Base;
using Dorderex.InstrumentLink.Common.Tasks;
using Dorderex.InstrumentLink.DeviceCommunication.Usb;
using DorderexUsbHelpFile = Dorderex.InstrumentLink.DeviceCommunication.Usb.DorderexUsbHelpFile;


namespace Dorderex.InstrumentLink.FirmwareFlash
{
    public class SyncFirmware : ITaskProgressManager
    {
        /// <summary>
        /// Command codes passed as the first PcCommand argument: this one is sent once before the
        /// transfer, the next for each chunk in putDeviceFile, and the third once after the
        /// transfer.
        /// </summary>
        private const byte PCCOMMAND_INHIBITLOGJOBS = 55;
        private const byte PCCOMMAND_WRITEFILEDATA = 52;
        private const byte PCCOMMAND_PROGRAMFLASH = 53;

        /// <summary>
        /// The chunk size of putDeviceFile, also used to estimate how many blocks were written.
        /// </summary>
        private const ushort m_bufferSize = 256;
        /// <summary>
        /// Progress from 0 to 100, written on the worker thread and read by CancelRunningTask to
        /// decide whether cancelling is allowed.
        /// </summary>
        public double m_pctNow = 0;
        /// <summary>
        /// Volatile so that the worker thread sees a flag set from another thread. It is checked
        /// before each chunk and again after the transfer ends.
        /// </summary>
        private volatile bool m_cancelRequested = false;

        #region Properties

        /// <summary>
        /// Share of the 100-step bar given to the file transfer; the pacing loop fills the rest.
        /// CancelRunningTask also uses it as the lower edge of its no-cancel window.
        /// </summary>
        public virtual ushort m_WriteFileDataPct
        {
            get { return 60; }
        }

        private FirmWare _m_firmware;
        internal FirmWare m_firmware { get => _m_firmware; private set => _m_firmware = value; }

        private bool _IsDone;
        /// <summary>
        /// Set in Run's finally block, so it becomes true after success, error or cancel alike.
        /// </summary>
        internal bool IsDone { get => _IsDone; private set => _IsDone = value; }

        #endregion Properties


        #region Methods

        /// <summary>
        /// Returns as soon as the thread has started; errors raised on the worker are logged by Run
        /// and never reach this caller.
        /// </summary>
        internal void Start(FirmWare firmware)
        {
            m_firmware = firmware;
            // Cleared here so that a cancel from an earlier run does not stop this one at its
            // first chunk.
            m_cancelRequested = false;
            try
            {
                new Thread(new ThreadStart(Run)).Start();
            }
            catch (Exception exp2)
            {
                throw new Exception("Error in UpdateCheckClass and func. Start" + Environment.NewLine + exp2.Message);
            }
        }

        private void Run()
        {
            try
            {
                commandBurnControlUnit(m_firmware);

            }
            catch (Exception exp2)
            {
                // Worker-thread exceptions end here, so a failed transfer shows up only in the
                // program log and through IsDone.
                ProgramLogCSVFileClass.AddToProgramLogFile(true, "Error in UpdateCheckClass and func. Run", exp2.Message);
            }
            finally
            {

                IsDone = true;
            }
        }

        /// <summary>
        /// Does nothing when firmware is null. Cancelling during the transfer returns before the
        /// flash command is sent.
        /// </summary>
        public virtual void commandBurnControlUnit(FirmWare firmware)
        {
            if (firmware != null)
            {
                // The UI culture is per thread, so it is set here for localized strings to resolve
                // in the app's language on this worker.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(global::InstrumentLink.App.UICulture);

                //First let the control unit know to stop trying to log to the SB
                //We use the disable command since we don't want that change state
                //permanently anyway. If the user wants then that's their option...
                var transport1 = new DorderexUsbTransport();
                var cmd = new PcCommand(PCCOMMAND_INHIBITLOGJOBS, null, 1, 0, 0, 0, null);
                transport1.SendCommand(cmd.data);

                // Start of the transfer; the elapsed time drives how long the pacing loop waits
                // between progress steps.
                DateTime start_time = DateTime.Now;

                //Write the file section by section to the paging device.
                putDeviceFile(firmware.Bytes, (uint)firmware.CodeLength, null, "Firmware");
                // After a cancel, no flash command and no final dialog text are sent, and Run
                // still marks the task done.
                if (m_cancelRequested)
                    return;

                var pi = new ProgressInfoTextArgs();

                //Perform visual changes.
                pi.BtnOKVisibility = Visibility.Collapsed;
                pi.BtnCancelVisibility = Visibility.Visible;

                pi.CancelButtonText = CompanyNameOEM.OEMLanguageString("Global_Close");
                pi.Header = CompanyNameOEM.OEMLanguageString("Global_Please_Wait");
                pi.TaskText = CompanyNameOEM.OEMLanguageString("Global_Firmware_Unit_Programming");

                pi.IstaskEnd = false;
                // _ProgressInfoText starts as an empty lambda that outside code cannot remove, so
                // Invoke here always has a target.
                _ProgressInfoText.Invoke(this, pi);

                //CRC calculation
                int CRC = calcCrc(firmware.Bytes, firmware.CodeLength);

                //Tell the control unit to burn what has been written to the paging device 
                //into the control unit's flash memory.
                var transport0 = new DorderexUsbTransport();
                // Carries the code length and the CRC of the same bytes that were written, so both
                // must come from firmware.CodeLength.
                cmd = new PcCommand(PCCOMMAND_PROGRAMFLASH, null, (uint)firmware.CodeLength, 0, (uint)CRC, 0, null);

                transport0.SendCommand(cmd.data);

                // Any exception from here on is swallowed. Listeners get no final success event,
                // but Run still sets IsDone.
                try
                {
                    TimeSpan ts = DateTime.Now.Subtract(start_time);

                    //since we progressed to this point we know about how long the file copying took
                    //but now we have to look at how long it takes to actually flash the thing and then
                    //assume that the check will take about as long based on the size of the actual byte code
                    double burn_flash_msec = (ts.TotalMilliseconds) + 60000;//assume an extra minute
                    //num_blocks = # of blocks written to control unit.
                    double num_blocks = ((firmware.CodeLength / m_bufferSize));
                    // Example: CodeLength 51200 gives num_blocks 200 (integer division drops any
                    // partial block). A 20000 ms transfer gives burn_flash_msec 80000 and
                    // stepsize_msec 400. num_checks is then 102, so the loop below waits about 101
                    // × 400 = 40400 ms in all. Math.Round rounds halves to even, so 100.5 becomes
                    // 100.
                    int stepsize_msec = (int)(Round(burn_flash_msec / num_blocks));
                    //the u.l. number has been empirically tested and it takes slightly less
                    //that 1/2 of the time to burn the flash while the other 1/2 is spent checking...
                    //really don't know why this is...
                    int num_checks = (int)(Round(num_blocks / 2) + 2);
                    // Measuring each step against one stopwatch, rather than sleeping per step,
                    // keeps the steps from drifting.
                    Stopwatch sw = Stopwatch.StartNew();

                    for (int i = 1; i < num_checks; i++)
                    {
                        // Busy-wait that spins until i step lengths have passed since the
                        // stopwatch started; it keeps the thread busy rather than sleeping.
                        while (sw.Elapsed.TotalMilliseconds < stepsize_msec * i)
                        {
                        }
                        // Integer arithmetic. With num_checks 102 and i 51: 60 + 2040/102 = 80.
                        // The last step, i 101, gives 60 + 4040/102 = 99, so 100 is reported only
                        // by the final event below.
                        m_pctNow = m_WriteFileDataPct + ((i * (100 - m_WriteFileDataPct)) / num_checks);    //so we can start from where the file portion left off
                        if (_ProgressInfoAvailable != null)
                        {
                            ProgressInfoAvailableEventArgs b = new ProgressInfoAvailableEventArgs();
                            b.ProgressInfo = new ProgressInfo();
                            b.ProgressInfo.TaskTotalStepCount = 100;
                            b.ProgressInfo.StepResult = ProgressInfoStepResult.TaskStepSuccessful;
                            b.ProgressInfo.TaskStepsExecutedSuccessfullyCount = (int)Math.Floor(m_pctNow);
                            _ProgressInfoAvailable(this, b);
                        }
                    }
                    sw.Stop();

                    ProgressInfoTextArgs pi0;
                    // Both branches switch the dialog to a Close button with a Done header; only
                    // the task text differs by whether a USB connection is reported.
                    if (DorderexUsbHelpFile.CheckUsbDrive.UsbConnected)
                    {
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(global::InstrumentLink.App.UICulture);

                        pi0 = new ProgressInfoTextArgs();

                        //Perform visual changes.
                        pi0.BtnCancelVisibility = Visibility.Collapsed;
                        pi0.BtnOKVisibility = Visibility.Visible;
                        pi0.CancelButtonText = "";

                        pi0.OkButtonText = CompanyNameOEM.OEMLanguageString("Global_Close");
                        pi0.Header = CompanyNameOEM.OEMLanguageString("Global_Done");
                        pi0.TaskText = CompanyNameOEM.OEMLanguageString("Global_Firmware_USB_Cable_Found");

                        pi.IstaskEnd = true;
                        _ProgressInfoText.Invoke(this, pi0);
                    }
                    else
                    {
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(global::InstrumentLink.App.UICulture);

                        pi0 = new ProgressInfoTextArgs();

                        //Perform visual changes.
                        pi0.BtnCancelVisibility = Visibility.Collapsed;
                        pi0.BtnOKVisibility = Visibility.Visible;
                        pi0.CancelButtonText = "";

                        pi0.OkButtonText = CompanyNameOEM.OEMLanguageString("Global_Close");
                        pi0.Header = CompanyNameOEM.OEMLanguageString("Global_Done");
                        pi0.TaskText = CompanyNameOEM.OEMLanguageString("Global_Firmware_USB_Cable_User_Found_No");

                        pi.IstaskEnd = true;
                        _ProgressInfoText.Invoke(this, pi0);
                    }

                    // Final success event reporting all 100 steps, which closes out the paced
                    // progress.
                    if (_ProgressInfoAvailable != null)
                    {
                        ProgressInfoAvailableEventArgs b = new ProgressInfoAvailableEventArgs();
                        b.ProgressInfo = new ProgressInfo();
                        b.ProgressInfo.StepResult = ProgressInfoStepResult.TaskSuccessful;
                        b.ProgressInfo.TaskTotalStepCount = 100;
                        b.ProgressInfo.TaskStepsExecutedSuccessfullyCount = 100;
                        _ProgressInfoAvailable(this, b);
                    }

                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Starting with an empty lambda means the null checks before raising this event always
        /// pass.
        /// </summary>
        private EventHandler<ProgressInfoAvailableEventArgs> _ProgressInfoAvailable = (sender, e) => { };

        /// <summary>
        /// Sends data[0..dataLen) in chunks of at most m_bufferSize bytes, each tagged with its
        /// length and byte offset. Example: dataLen 600 sends 256 bytes at offset 0, 256 at 256 and
        /// 88 at 512. dataLen 0 sends nothing. data must hold at least dataLen bytes.
        /// </summary>
        public virtual void putDeviceFile(byte[] data, uint dataLen, string dos_8_3_FileName, string displayFileName)
        {
            ushort tbufSize = m_bufferSize;
            uint fileSentSoFar = 0;
            // Reused for every chunk. On a short last chunk, only the first transmitLen bytes are
            // refreshed, and the command's length tells the device how many count.
            var transbuffer = new byte[tbufSize];
            long lastpct = DateTime.Now.Millisecond - 1;
            // The cancel flag is tested before each chunk, so no further chunk is sent once it has
            // been seen.
            while (fileSentSoFar < dataLen && !m_cancelRequested)
            {
                uint transmitLen = Math.Min(dataLen - fileSentSoFar, tbufSize);
                for (int i = 0; i < transmitLen; i++)
                    transbuffer[i] = data[fileSentSoFar + i];
                var transport = new DorderexUsbTransport();
                var cmd = new PcCommand(PCCOMMAND_WRITEFILEDATA, dos_8_3_FileName, transmitLen, fileSentSoFar, 0, 0, transbuffer);

                transport.SendCommand(cmd.data);

                fileSentSoFar += transmitLen;

                // Listener exceptions are swallowed so that a failing observer cannot stop the
                // transfer.
                try
                {
                    //provide progress to observer                       
                    if (_ProgressInfoAvailable != null)
                    {
                        // Unsigned integer division: after the first chunk of a 600-byte file this
                        // is 256 × 60 / 600 = 25, since 25.6 is truncated before it is stored.
                        m_pctNow = (fileSentSoFar * m_WriteFileDataPct) / dataLen;
                        var b = new ProgressInfoAvailableEventArgs();
                        b.ProgressInfo = new ProgressInfo();
                        b.ProgressInfo.TaskTotalStepCount = 100;
                        b.ProgressInfo.StepResult = ProgressInfoStepResult.TaskStepSuccessful;
                        m_pctNow = (fileSentSoFar * m_WriteFileDataPct) / dataLen;
                        b.ProgressInfo.TaskStepsExecutedSuccessfullyCount = (int)Math.Floor(m_pctNow);
                        _ProgressInfoAvailable(this, b);
                    }
                }
                catch
                {

                }
            }
        }

        public virtual event EventHandler<ProgressInfoAvailableEventArgs> ProgressInfoAvailable
        {
            // Lock-free subscribe: builds a combined delegate from the value last read and swaps
            // it in only if the field still holds that value, retrying when another thread changed
            // it in between.
            add
            {
                EventHandler<ProgressInfoAvailableEventArgs> handler2;
                EventHandler<ProgressInfoAvailableEventArgs> _ProgressInfoAvailable = this._ProgressInfoAvailable;
                do
                {
                    handler2 = _ProgressInfoAvailable;
                    EventHandler<ProgressInfoAvailableEventArgs> handler3 = (EventHandler<ProgressInfoAvailableEventArgs>)Delegate.Combine(handler2, value);
                    _ProgressInfoAvailable = Interlocked.CompareExchange<EventHandler<ProgressInfoAvailableEventArgs>>(ref this._ProgressInfoAvailable, handler3, handler2);
                }
                while (_ProgressInfoAvailable != handler2);
            }
            // Same compare-and-swap retry loop as add, removing the handler instead.
            remove
            {
                EventHandler<ProgressInfoAvailableEventArgs> handler2;
                EventHandler<ProgressInfoAvailableEventArgs> _ProgressInfoAvailable = this._ProgressInfoAvailable;
                do
                {
                    handler2 = _ProgressInfoAvailable;
                    EventHandler<ProgressInfoAvailableEventArgs> handler3 = (EventHandler<ProgressInfoAvailableEventArgs>)Delegate.Remove(handler2, value);
                    _ProgressInfoAvailable = Interlocked.CompareExchange<EventHandler<ProgressInfoAvailableEventArgs>>(ref this._ProgressInfoAvailable, handler3, handler2);
                }
                while (_ProgressInfoAvailable != handler2);
            }
        }

        private EventHandler<ProgressInfoTextArgs> _ProgressInfoText = (sender, e) => { };

        private static EventHandler<ProgressInfoAvailableEventArgs> ProgressInfoAvailable1;

        private static EventHandler<ProgressInfoTextArgs> ProgressInfoText1;

        #endregion Methods
        /// <summary>
        /// Cancels the running task unless the control unit is being programmed.
        /// </summary>
        public void CancelRunningTask()
        {
            try
            {
                // Blocks cancelling when progress is in [60, 75], or above 75 with no USB
                // connection reported; any other value cancels. Example: at 30 the task cancels,
                // at 70 a message is shown, and at 80 with USB connected the flag is set. Right
                // after the transfer m_pctNow is exactly 60, so it is blocked.
                if ((m_pctNow > (m_WriteFileDataPct + 15) && !DorderexUsbHelpFile.CheckUsbDrive.UsbConnected) || ((m_pctNow >= m_WriteFileDataPct && m_pctNow <= (m_WriteFileDataPct + 15))))
                {
                    MessageBox.Show(CompanyNameOEM.OEMLanguageString("Global_Please_Wait") + " " + CompanyNameOEM.OEMLanguageString("Global_Firmware_Unit_Programming"));
                }
                else
                {
                    // The worker acts on this only at its next chunk check or right after
                    // putDeviceFile returns. The pacing loop does not read it.
                    m_cancelRequested = true;
                    if (_ProgressInfoAvailable != null)
                    {
                        ProgressInfoAvailableEventArgs b = new ProgressInfoAvailableEventArgs();
                        b.ProgressInfo = new ProgressInfo();
                        // Reports TaskCanceled with all 100 steps counted, so listeners can close
                        // the progress display at once.
                        b.ProgressInfo.StepResult = ProgressInfoStepResult.TaskCanceled;
                        b.ProgressInfo.TaskTotalStepCount = 100;
                        b.ProgressInfo.TaskStepsExecutedSuccessfullyCount = 100;
                        _ProgressInfoAvailable(this, b);
                    }
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// CRC calculation for FW.
        /// </summary>
        /// <param name="buf">Passing FW byte.</param>
        /// <param name="count">passing Length.</param>
        /// <returns>The 16-bit CRC of the buffer.</returns>
        internal virtual int calcCrc(byte[] buf, int count)
        {
            // Bitwise, reflected 16-bit CRC over the first count bytes, starting from 0xFFFF. A
            // count of 0 returns 0xFFFF, and a count larger than buf throws when indexing.
            int i;
            int x = 0;
            bool lsb;
            var CRC_ACC = 0xffff;

            //calculate and return the CRC for the given buffer.
            //very slow but easy to understand....
            while (count-- > 0)
            {
                var y = buf[x++];
                CRC_ACC = CRC_ACC ^ (y & 0xff);
                for (i = 8; i > 0; i--)
                {
                    // The low bit must be read before the shift, because it decides whether the
                    // constant is XORed in afterwards.
                    lsb = (CRC_ACC & 1) != 0;

                    // The mask keeps the accumulator within 15 bits after the right shift, so the
                    // result stays a non-negative 16-bit value.
                    CRC_ACC = (CRC_ACC >> 1) & 0x7fff;

                    if (lsb)
                    {
                        CRC_ACC ^= 40961;
                    }
                }
            }
            // The accumulator never exceeds 16 bits here, so the caller can pass the result as an
            // unsigned 32-bit field.
            return CRC_ACC & 0xffff;
        }

        /// <summary>
        /// Same lock-free add/remove pattern as ProgressInfoAvailable, applied to the dialog-text
        /// event.
        /// </summary>
        public virtual event EventHandler<ProgressInfoTextArgs> ProgressInfoText
        {
            add
            {
                EventHandler<ProgressInfoTextArgs> handler2;
                EventHandler<ProgressInfoTextArgs> _ProgressInfoText = this._ProgressInfoText;
                do
                {
                    handler2 = _ProgressInfoText;
                    EventHandler<ProgressInfoTextArgs> handler3 = (EventHandler<ProgressInfoTextArgs>)Delegate.Combine(handler2, value);
                    _ProgressInfoText = Interlocked.CompareExchange(ref this._ProgressInfoText, handler3, handler2);
                }
                while (_ProgressInfoText != handler2);
            }
            remove
            {
                EventHandler<ProgressInfoTextArgs> handler2;
                EventHandler<ProgressInfoTextArgs> _ProgressInfoText = this._ProgressInfoText;
                do
                {
                    handler2 = _ProgressInfoText;
                    EventHandler<ProgressInfoTextArgs> handler3 = (EventHandler<ProgressInfoTextArgs>)Delegate.Remove(handler2, value);
                    _ProgressInfoText = Interlocked.CompareExchange(ref this._ProgressInfoText, handler3, handler2);
                }
                while (_ProgressInfoText != handler2);
            }
        }
    }
}
