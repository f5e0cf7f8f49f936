using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Threading;
using HelperLibrary;

namespace DAEBPunch
{
    /// <summary>
    /// A badge reader's serial port. The reader switches its door relay and its beeper on
    /// commands of the form "OA1" (output 1 on).
    /// </summary>
    public class EBSerialPort : SerialPort
    {
        public EBSerialPort(string portName, int baudRate, COMM_Option comOption)
            : base(portName, baudRate)
        {
            ComOption = comOption;
        }

        public COMM_Option ComOption { get; private set; }

        /// <summary>
        /// A read cut before its "\r", kept by the listener until the rest arrives.
        /// </summary>
        public string Cache { get; set; }

        public void OpenDoorControl()
        {
            Write("OA1");
        }

        public void CloseDoorControl()
        {
            Write("OD1");
        }

        public void BeepDoorOpen()
        {
            Write("BA1");
        }

        public void BeepDoorClose()
        {
            Write("BA2");
        }
    }

    public class EBSerialDataReceivedEventArgs : EventArgs
    {
        public EBSerialDataReceivedEventArgs(SerialData eventType, EBSerialPort com, string[] userIds, Exception error, string comDataHex, int statusSys)
        {
            EventType = eventType;
            Com = com;
            UserID = userIds;
            Error = error;
            ComDataHex = comDataHex;
            StatusSys = statusSys;
        }

        public SerialData EventType { get; private set; }

        /// <summary>
        /// The port the IDs were read on; null for a typed ID.
        /// </summary>
        public EBSerialPort Com { get; private set; }

        /// <summary>
        /// The IDs read, each with its "\r"; the last one lacks it when the read was cut.
        /// </summary>
        public string[] UserID { get; private set; }

        public Exception Error { get; private set; }

        public string ComDataHex { get; private set; }

        public int StatusSys { get; private set; }
    }

    public class EBSerialLogEventArgs : EventArgs
    {
        public EBSerialLogEventArgs(EBSerialPort com, string comRawData, string comDataHex, string message)
        {
            Com = com;
            ComRawData = comRawData;
            ComDataHex = comDataHex;
            Message = message;
        }

        public EBSerialPort Com { get; private set; }

        public string ComRawData { get; private set; }

        public string ComDataHex { get; private set; }

        public string Message { get; private set; }
    }

    /// <summary>
    /// The four reader ports. Each read is split into IDs after every "\r" and handed on through
    /// DataReceived, on the port's own thread; every read is also reported through LogChanged.
    /// </summary>
    public class DACom : IDisposable
    {
        /// <summary>
        /// The baud rate of the readers when none is set.
        /// </summary>
        private const int DefaultBaudRate = 9600;

        public event EventHandler<EBSerialDataReceivedEventArgs> DataReceived;
        public event SerialErrorReceivedEventHandler ErrorReceived;
        public event EventHandler<EBSerialLogEventArgs> LogChanged;

        public EBSerialPort Com1 { get; private set; }
        public EBSerialPort Com2 { get; private set; }
        public EBSerialPort Com3 { get; private set; }
        public EBSerialPort Com4 { get; private set; }

        /// <summary>
        /// Whether the first digit of each ID (a facility digit some readers send) is dropped.
        /// </summary>
        public bool SerialStripLeadingDigit { get; private set; }

        /// <summary>
        /// Closes the ports open so far and opens each port whose option is not NONE; a baud rate
        /// of zero or less means the reader's default.
        /// </summary>
        public void InitializePorts(bool removeLeadingDigit, string com1, COMM_Option option1, string com2, COMM_Option option2,
            int baud1, int baud2, string com3, COMM_Option option3, string com4, COMM_Option option4, int baud3, int baud4)
        {
            Dispose();
            SerialStripLeadingDigit = removeLeadingDigit;
            Com1 = Open(com1, option1, baud1);
            Com2 = Open(com2, option2, baud2);
            Com3 = Open(com3, option3, baud3);
            Com4 = Open(com4, option4, baud4);
        }

        private EBSerialPort Open(string name, COMM_Option option, int baud)
        {
            if (option == COMM_Option.COMM_OPT_NONE)
                return null;
            EBSerialPort port = new EBSerialPort(name, baud > 0 ? baud : DefaultBaudRate, option);
            port.ErrorReceived += new SerialErrorReceivedEventHandler(Port_ErrorReceived);
            port.Open();
            // Mono raises no DataReceived event, so each port is watched by a thread of its own.
            Thread watch = new Thread(() => Watch(port));
            watch.IsBackground = true;
            watch.Start();
            return port;
        }

        private void Port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            if (ErrorReceived != null)
                ErrorReceived(sender, e);
        }

        private void Watch(EBSerialPort port)
        {
            while (port.IsOpen)
            {
                string data;
                try
                {
                    data = port.BytesToRead > 0 ? port.ReadExisting() : "";
                }
                catch (Exception ex)
                {
                    if (port.IsOpen && LogChanged != null)
                        LogChanged(this, new EBSerialLogEventArgs(port, null, null, "Read failed: " + ex.Message));
                    return;
                }
                if (data.Length > 0)
                    Received(port, data);
                else
                    Thread.Sleep(50);
            }
        }

        private void Received(EBSerialPort port, string data)
        {
            string hex = Hex.EncodeHexString(Encoding.ASCII.GetBytes(data));
            if (LogChanged != null)
                LogChanged(this, new EBSerialLogEventArgs(port, data, hex, SerialData.Chars.ToString()));

            List<string> ids = new List<string>();
            int start = 0;
            while (start < data.Length)
            {
                int end = data.IndexOf('\r', start);
                end = end < 0 ? data.Length : end + 1;
                string id = data.Substring(start, end - start);
                // Only the start of an ID carries the leading digit: not the rest of a cut read.
                bool startsId = ids.Count > 0 || String.IsNullOrEmpty(port.Cache);
                if (SerialStripLeadingDigit && startsId && id.Length > 0 && Char.IsDigit(id[0]))
                    id = id.Substring(1);
                ids.Add(id);
                start = end;
            }

            if (DataReceived != null)
                DataReceived(this, new EBSerialDataReceivedEventArgs(SerialData.Chars, port, ids.ToArray(), null, hex, 0));
        }

        public void Dispose()
        {
            foreach (EBSerialPort port in new[] { Com1, Com2, Com3, Com4 })
            {
                if (port != null)
                    port.Dispose();
            }
            Com1 = Com2 = Com3 = Com4 = null;
        }
    }
}
