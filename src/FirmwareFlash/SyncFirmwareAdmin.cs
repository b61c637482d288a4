/*
 * Flashes firmware to a USB-connected unit. It first tells the unit to inhibit its logging jobs,
 * then streams the image as 256-byte write commands, then asks the unit to program flash using the
 * image length and a CRC of it. Each written chunk raises a percentage progress event. Text events
 * open a wait dialog before the programming step and a close dialog after it. Subscriber lists for
 * both events are swapped in with compare-and-exchange loops, so concurrent add and remove calls
 * are not lost.
 */
using Dorderex.InstrumentLink.Common.Tasks;
using Dorderex.InstrumentLink.DeviceCommunication.Usb;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;

namespace Dorderex.InstrumentLink.FirmwareFlash
{
    public class SyncFirmwareAdmin : SyncFirmware, ITaskProgressManager
    {
        /// <summary>
        /// Command codes placed in each PcCommand sent to the unit.
        /// </summary>
        private const byte PCCOMMAND_INHIBITLOGJOBS = 0x37;
        private const byte PCCOMMAND_WRITEFILEDATA = 0x34;
        private const byte PCCOMMAND_PROGRAMFLASH = 0x35;
        /// <summary>
        /// Size of each write chunk and of the one buffer reused for every chunk.
        /// </summary>
        private const ushort m_bufferSize = 256;
        /// <summary>
        /// Last percentage computed by putDeviceFile, from 0 to m_WriteFileDataPct.
        /// </summary>
        public double m_pctNow = 0;
        private FirmWare currentFirmware;

        internal FirmWare m_firmware
        {
            get { return currentFirmware; }
            private set { currentFirmware = value; }
        }

        /// <summary>
        /// These start as empty delegates that outside code cannot name for removal, so the fields
        /// stay callable without null checks after any add or remove.
        /// </summary>
        private EventHandler<ProgressInfoAvailableEventArgs> progressInfoAvailable = delegate { };
        private EventHandler<ProgressInfoTextArgs> progressInfoText = delegate { };
        private bool isDone = false;

        internal bool IsDone
        {
            get { return isDone; }
            private set { isDone = value; }
        }

        private static EventHandler<ProgressInfoAvailableEventArgs> m_progressInfoAvailable;
        private static EventHandler<ProgressInfoTextArgs> m_progressInfoText;

        /// <summary>
        /// With null firmware nothing is sent and no event is raised.
        /// </summary>
        public override void commandBurnControlUnit(FirmWare firmware)
        {
            if (firmware != null)
            {
                // Sets this thread's UI culture from the app setting before the localized dialog
                // strings are fetched.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(global::InstrumentLink.App.UICulture);

                // Firstly, instruct Unit to inhibit the logging Jobs
                DorderexUsbTransport usb = new DorderexUsbTransport();
                // Sent before any file data, so the unit stops its logging jobs before the
                // transfer starts.
                usb.SendCommand(new Dorderex.InstrumentLink.FirmwareFlash.PcCommand(PCCOMMAND_INHIBITLOGJOBS, null, 1, 0, 0, 0, null).data);

                // The file name is null, and the progress bar is labelled "Firmware".
                putDeviceFile(firmware.Bytes, (UInt32)firmware.CodeLength, null, "Firmware");

                {
                    // Both buttons are collapsed, so the user cannot dismiss the dialog while the
                    // unit programs flash.
                    ProgressInfoTextArgs progressInfoText = new ProgressInfoTextArgs()
                    {
                        CancelButtonText = "",
                        OkButtonText = "",
                        Header = CompanyNameOEM.OEMLanguageString("Global_Please_Wait"),
                        TaskText = CompanyNameOEM.OEMLanguageString("Global_Firmware_Unit_Programming"),
                        BtnOKVisibility = Visibility.Collapsed,
                        BtnCancelVisibility = Visibility.Collapsed,
                        IstaskEnd = false
                    };

                    this.progressInfoText(this, progressInfoText);

                    // The CRC covers only the first CodeLength bytes, the same span that
                    // putDeviceFile sent, and it goes with that length in the program command.
                    int crc = calcCrc(firmware.Bytes, firmware.CodeLength);
                    DorderexUsbTransport usbProgramFlash = new DorderexUsbTransport();
                    usbProgramFlash.SendCommand(new Dorderex.InstrumentLink.FirmwareFlash.PcCommand(PCCOMMAND_PROGRAMFLASH, null, (UInt32)firmware.CodeLength, 0, (uint)crc, 0, null).data);

                    // Waits a fixed 5 seconds before reporting completion; no reply from the unit
                    // is read here.
                    System.Threading.Thread.Sleep(5000);

                    // The culture is set again before the strings for the closing dialog are
                    // fetched.
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(global::InstrumentLink.App.UICulture);
                    ProgressInfoTextArgs progressInfoTextClose = new ProgressInfoTextArgs()
                    {
                        BtnCancelVisibility = Visibility.Collapsed,
                        BtnOKVisibility = Visibility.Visible,
                        CancelButtonText = "",
                        OkButtonText = CompanyNameOEM.OEMLanguageString("Global_Close"),
                        Header = CompanyNameOEM.OEMLanguageString("Global_Done"),
                        TaskText = CompanyNameOEM.OEMLanguageString("Global_Firmware_USB_Cable"),
                        IstaskEnd = true
                    };

                    // IstaskEnd is true and only the Close button shows, which marks the end of
                    // the task for the listener.
                    this.progressInfoText(this, progressInfoTextClose);
                }
            }
        }

        /// <summary>
        /// The write phase is scaled to the whole range from 0 to 100.
        /// </summary>
        public override ushort m_WriteFileDataPct
        {
            get
            {
                return 100; //we report up to 100%
            }
        }

        /// <summary>
        /// breaks DataSize into 256 byte chunks and writes each one out one at a time, reporting on progress as it goes.
        /// </summary>
        /// <param name="data">Data to send</param>
        /// <param name="dataLen">Length of Data (bytes)</param>
        /// <param name="dos_8_3_FileName">8.3 filename to write Data to on Device.</param>
        /// <param name="displayFileName">Name of the file to use for the progress bar. (i.e. Config.Bin)</param>
        public override void putDeviceFile(byte[] data, uint dataLen, string dos_8_3_FileName, string displayFileName)
        {
            // Byte offset into data; it is also sent to the unit as the write offset of each
            // chunk.
            UInt32 i = 0;
            // When the last chunk is short, bytes past chunkLen still hold the previous chunk's
            // data, and only chunkLen is sent as the length.
            byte[] chunkData = new byte[m_bufferSize];

            while (i < dataLen)
            {
                // For example, dataLen 600 gives chunks of 256, 256 and 88 bytes at offsets 0, 256
                // and 512.
                uint chunkLen = (UInt32)Math.Min(dataLen - i, m_bufferSize);
                for (int j = 0; j < chunkLen; j++)
                {
                    chunkData[j] = data[i + j];
                }
                DorderexUsbTransport usb = new DorderexUsbTransport();
                usb.SendCommand(new Dorderex.InstrumentLink.FirmwareFlash.PcCommand(PCCOMMAND_WRITEFILEDATA, dos_8_3_FileName, chunkLen, (uint)i, 0, 0, chunkData).data);
                i += chunkLen;
                // Exceptions from progress handlers are swallowed, so a failing subscriber does
                // not stop the transfer.
                try
                {
                    if (progressInfoAvailable != null)
                    {

                        ProgressInfoAvailableEventArgs progressInfo = new ProgressInfoAvailableEventArgs();
                        progressInfo.ProgressInfo = new ProgressInfo();
                        progressInfo.ProgressInfo.TaskTotalStepCount = 100;
                        progressInfo.ProgressInfo.StepResult = ProgressInfoStepResult.TaskStepSuccessful;

                        // The right side is unsigned integer arithmetic, truncated before it
                        // becomes a double, so Floor changes nothing. For example, i 256 and
                        // dataLen 600 give 25600 / 600 = 42.
                        m_pctNow = i * m_WriteFileDataPct / dataLen;
                        progressInfo.ProgressInfo.TaskStepsExecutedSuccessfullyCount = (int)Math.Floor(m_pctNow);

                        progressInfoAvailable(this, progressInfo);
                    }
                }
                catch { }
            }
        }

        public override event EventHandler<ProgressInfoAvailableEventArgs> ProgressInfoAvailable
        {
            add
            {
                // Combines onto a snapshot and stores the result only if the field still holds
                // that snapshot. Otherwise another thread changed it, and the loop retries on the
                // new value.
                EventHandler<ProgressInfoAvailableEventArgs> progressInfoAvailableNew, progressInfoAvailableOld;
                do
                {
                    progressInfoAvailableOld = progressInfoAvailable;
                    progressInfoAvailableNew = (EventHandler<ProgressInfoAvailableEventArgs>)Delegate.Combine(progressInfoAvailableOld, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref progressInfoAvailable, progressInfoAvailableNew, progressInfoAvailableOld) != progressInfoAvailableOld);
            }
            remove
            {
                // Same retry loop as add, but with Delegate.Remove. Removing a handler that was
                // never added leaves the list unchanged.
                EventHandler<ProgressInfoAvailableEventArgs> progressInfoAvailableNew, progressInfoAvailableOld;
                do
                {
                    progressInfoAvailableOld = progressInfoAvailable;
                    progressInfoAvailableNew = (EventHandler<ProgressInfoAvailableEventArgs>)Delegate.Remove(progressInfoAvailableOld, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref progressInfoAvailable, progressInfoAvailableNew, progressInfoAvailableOld) != progressInfoAvailableOld);
            }
        }

        /// <summary>
        /// Uses the same lock-free retry scheme as ProgressInfoAvailable for the dialog text
        /// handlers.
        /// </summary>
        public override event EventHandler<ProgressInfoTextArgs> ProgressInfoText
        {
            add
            {
                EventHandler<ProgressInfoTextArgs> progressInfoTextNew, progressInfoTextOld;
                do
                {
                    progressInfoTextOld = progressInfoText;
                    progressInfoTextNew = (EventHandler<ProgressInfoTextArgs>)Delegate.Combine(progressInfoTextOld, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref progressInfoText, progressInfoTextNew, progressInfoTextOld) != progressInfoTextOld);
            }
            remove
            {
                EventHandler<ProgressInfoTextArgs> progressInfoTextNew, progressInfoTextOld;
                do
                {
                    progressInfoTextOld = progressInfoText;
                    progressInfoTextNew = (EventHandler<ProgressInfoTextArgs>)Delegate.Remove(progressInfoTextOld, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref progressInfoText, progressInfoTextNew, progressInfoTextOld) != progressInfoTextOld);
            }
        }
    }
}
