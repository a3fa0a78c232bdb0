/*
 * Talks to a single FTDI USB serial adapter: OpenPort finds and opens it and starts a background
 * thread that polls for incoming bytes, which RecieveByte assembles frame by frame into Nachricht
 * objects. HandleCompleteMessage then sorts each finished frame: Id 21 frames go to a speed queue,
 * Id 16 frames only update the shared state value, and all other frames go to the general queue.
 * Callers send through SendMessage, which stamps a rising sequence number, and AnswerToMessage
 * pairs a send with a polling wait on the general queue. All state is static, so every user of the
 * singleton shares one port, one parser and one pair of queues, and OpenPort must succeed before
 * any send.
 */
using FTD2XX_NET;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Threading;

namespace ObvoVel
{
    internal class ConnectionManager
    {
        /// <summary>
        /// Counts the poll rounds of WaitforMessage; IsTimeOut multiplies it by WAITING_RESPONSE_MS
        /// to estimate elapsed milliseconds and sets it back to zero once the limit is passed.
        /// </summary>
        private static int timeout;
        private static FTDI myFtdiDevice = null;
        /// <summary>
        /// Filled by the reading thread and drained by callers; every Enqueue, Dequeue and Clear on
        /// it is done under a lock on the queue itself.
        /// </summary>
        private static readonly Queue<Nachricht> recievedMessages = new Queue<Nachricht>();
        private static readonly Queue<Nachricht> recievedSpeedMessages = new Queue<Nachricht>();
        /// <summary>
        /// Last state value, taken from data byte 0 of an Id 16 frame or set through SetState;
        /// ClearRestPuffer, and so OpenPort, put it back to INIT_STATE.
        /// </summary>
        private static ZustandsHandler.STZustand zustand = ZustandsHandler.STZustand.INIT_STATE;

        /// <summary>
        /// Frame being assembled by RecieveByte, null between frames; OpenPort resets it so a
        /// half-read frame from an earlier session is not continued.
        /// </summary>
        private static Nachricht recievingMessage = null;
        /// <summary>
        /// Parser position inside the current frame: 1 is the sequence byte, 2 the length byte, 3
        /// to 11 the data bytes 0 to 8, and 99 the checksum.
        /// </summary>
        private static int step = 0;

        /// <summary>
        /// While true, RecieveByte ignores every frame start whose Id is not 4, so the stream is
        /// only joined at such a frame; OpenPort sets it again on each open.
        /// </summary>
        private static bool firstMessage = true;

        private static readonly int WAITING_RESPONSE_MS = 2;

        /// <summary>
        /// Byte counter, so it wraps from 255 to 0; CloseConnection resets it, and the first
        /// message sent after that carries 1.
        /// </summary>
        private static byte lastSendSeq = 0;
        /// <summary>
        /// Sequence number of the last accepted frame; a frame carrying the same number right after
        /// it is treated as a repeat and dropped.
        /// </summary>
        private static byte lastReceiveSeq = 0;

        private Thread readingthread;

        /// <summary>
        /// Created once when the class is first used; GetInstance and Instance both return this
        /// same object.
        /// </summary>
        private static readonly ConnectionManager instance = new ConnectionManager();

        public static ConnectionManager GetInstance()
        {
            return ConnectionManager.Instance;
        }

        private ConnectionManager()
        {
        }

        internal static ConnectionManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Returns true at once if the device is already open; otherwise it accepts only the case
        /// of exactly one connected adapter that is X series and has the expected description, so
        /// zero or two adapters make it return false.
        /// </summary>
        public bool OpenPort()
        {
            if(myFtdiDevice != null
                && myFtdiDevice.IsOpen)
            {
                return true;
            }
            myFtdiDevice = new FTDI();

            uint deviceCount = 0;

            FTDI.FT_STATUS status = myFtdiDevice.GetNumberOfDevices(ref deviceCount);

            if (status != FTDI.FT_STATUS.FT_OK)
            {
                return false;
            }
            if (deviceCount != 1)
            {
                return false;
            }
            FTDI.FT_DEVICE_INFO_NODE[] device_info_nodes = new FTDI.FT_DEVICE_INFO_NODE[deviceCount];

            status = myFtdiDevice.GetDeviceList(device_info_nodes);

            if (status != FTDI.FT_STATUS.FT_OK)
            {
                return false;
            }

            if (FTDI.FT_DEVICE.FT_DEVICE_X_SERIES != device_info_nodes[0].Type)
            {
                return false;
            }

            if (!device_info_nodes[0].Description.Equals("POWERISE Link"))
            {
                return false;
            }

            // Opens by the serial number read from the list, so the handle refers to the device
            // that was just checked.
            status = myFtdiDevice.OpenBySerialNumber(device_info_nodes[0].SerialNumber);

            if (status != FTDI.FT_STATUS.FT_OK)
            {
                myFtdiDevice.Close();
                return false;
            }
            // 9600 baud, 8 data bits, one stop bit, no parity and no flow control, as given by the
            // FTDI constants used.
            myFtdiDevice.SetBaudRate(9600);
            myFtdiDevice.SetDataCharacteristics(8, 0, 0);
            myFtdiDevice.SetFlowControl(0, 0, 0);
            // Queues and parser state are emptied before the reader starts, so no frame from an
            // earlier session is handed to a caller.
            ClearPuffer();
            ClearRestPuffer();
            firstMessage = true;
            recievingMessage = null;
            //Thread lesen
            readingthread = new Thread(Port_DataReceived);
            // A background thread does not keep the process alive on exit.
            readingthread.IsBackground = true;
            readingthread.Start();
            

            return true;
        }

        /// <summary>
        /// The abort of the reader is caught inside Port_DataReceived; the sequence counters
        /// restart at zero so the next session numbers from 1 again.
        /// </summary>
        public void CloseConnection()
        {
            myFtdiDevice.Close();
            if (readingthread != null)
            {
                if (readingthread.IsAlive)
                {
                    readingthread.Abort();
                }
                readingthread = null;
            }
            lastSendSeq = 0;
            lastReceiveSeq = 0;
        }

        /// <summary>
        /// Elapsed time is estimated as rounds times WAITING_RESPONSE_MS, not measured; e.g. a
        /// limit of 100 ms trips once timeout reaches 51, since 51 * 2 = 102 &gt; 100.
        /// </summary>
        protected static bool IsTimeOut(long waiting_ms)
        {
            if (timeout * WAITING_RESPONSE_MS > waiting_ms)
            {
                timeout = 0;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clears the general queue first so an older frame is not taken as the answer, then waits
        /// up to locWaitingMS and returns null if nothing arrived; the speed queue is left
        /// untouched.
        /// </summary>
        public static Nachricht AnswerToMessage(Nachricht message, int locWaitingMS)
        {
            instance.ClearPuffer();
            instance.SendMessage(message);

            return WaitforMessage(locWaitingMS);
        }

        public void ClearSpeedPuffer()
        {
            lock (recievedSpeedMessages)
            {
                recievedSpeedMessages.Clear();
            }
        }

        /// <summary>
        /// Besides the speed queue it also resets the state value, which ClearPuffer leaves as it
        /// is.
        /// </summary>
        public void ClearRestPuffer()
        {
            ClearSpeedPuffer();
            zustand = ZustandsHandler.STZustand.INIT_STATE;
        }

        public void ClearPuffer()
        {
            lock (recievedMessages)
            {
                recievedMessages.Clear();
            }
        }

        /// <summary>
        /// Accepts only a reply whose Id is the request Id plus one, e.g. request Id 4 expects Id
        /// 5; any other frame is still taken from the queue and null is returned.
        /// </summary>
        public static Nachricht AnswerToMessageTestID(Nachricht message, int locWaitingMS)
        {
            Nachricht response = AnswerToMessage(message, locWaitingMS);
            if (response == null
                || response.Id != message.Id + 1)
            {
                return null;
            }
            return response;
        }

        /// <summary>
        /// Each round takes one message, checks the limit, then sleeps at least 2 ms, so the real
        /// wait is longer than the estimate; a message taken in the round that hits the limit is
        /// still returned.
        /// </summary>
        private static Nachricht WaitforMessage(long locWaitingMS)
        {
            timeout = 0;
            Nachricht locMessage = null;
            bool locTimeout = false;
            while (!locTimeout && locMessage == null)
            {
                locMessage = instance.GetMessage();
                if (IsTimeOut(locWaitingMS))
                {
                    locTimeout = true; ;
                }
                else
                {
                    Thread.Sleep(WAITING_RESPONSE_MS);
                }
                timeout++;
            }
            if (locMessage != null)
            {
                timeout = 0;
                return locMessage;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Does not block: it returns null when the queue is empty.
        /// </summary>
        public Nachricht GetMessage()
        {
            Nachricht locMessage = null;
            if (recievedMessages.Count > 0)
            {
                lock (recievedMessages)
                {
                    locMessage = recievedMessages.Dequeue();
                }
            }
            return locMessage;
        }

        /// <summary>
        /// Works like GetMessage, but for the Id 21 frames that HandleCompleteMessage keeps apart
        /// from the general queue.
        /// </summary>
        public Nachricht GetSpeedMessage()
        {
            Nachricht result = null;
            if (recievedSpeedMessages.Count > 0)
            {
                lock (recievedSpeedMessages)
                {
                    result = recievedSpeedMessages.Dequeue();
                }
            }
            return result;
        }

        public ZustandsHandler.STZustand GetState()
        {
            return zustand;
        }

        public void SetState(ZustandsHandler.STZustand newZustand)
        {
            zustand = newZustand;
        }

        /// <summary>
        /// The next sequence number is stamped on the message before it is turned into bytes, so a
        /// resent message gets a new number; false is returned only when the write status is not
        /// FT_OK.
        /// </summary>
        public bool SendMessage(Nachricht message)
        {
            uint numBytesWritten = 0;

            lastSendSeq++;
            message.SeqNummer = lastSendSeq;

            byte[] sendBuffer = message.GetSendByteVersion();

            FTDI.FT_STATUS status = myFtdiDevice.Write(sendBuffer, sendBuffer.Length, ref numBytesWritten);
      
            if (status != FTDI.FT_STATUS.FT_OK)
            {
                return false;
            }
            return true;
           
        }

        /// <summary>
        /// Polls about every millisecond, reads all available bytes and feeds them one by one in
        /// arrival order; the loop is left only through the abort from CloseConnection.
        /// </summary>
        private static void Port_DataReceived()
        {

            try
            {
                while (true)
                {
                    uint numBytesRead = 0;

                    uint RXBytes = 0;
                    myFtdiDevice.GetRxBytesAvailable(ref RXBytes);
                    if (RXBytes > 0)
                    {
                        byte[] readBuffer = new byte[RXBytes];

                        myFtdiDevice.Read(readBuffer, RXBytes, ref numBytesRead);
                        readBuffer.ToList().ForEach(b => { RecieveByte(b); });
                    }
                    System.Threading.Thread.Sleep(1);
                }
            }
            catch (ThreadAbortException)
            {
            }
        }

        /// <summary>
        /// Every wire byte carries an offset of Nachricht.CONST_CESAR, which is subtracted here.
        /// Between frames, a byte below the offset is skipped and any other byte becomes the Id of
        /// a new frame. Example with length 2: Id, sequence, length 2, data at steps 3 and 4 (step
        /// minus 2 reaches 2 there), then the checksum at step 99.
        /// </summary>
        private static void RecieveByte(byte b)
        {
            if (recievingMessage == null)
            {
                if (b < Nachricht.CONST_CESAR)
                {
                    return;
                }
                b = (byte)(b - Nachricht.CONST_CESAR);
                if (firstMessage)
                {
                    if (b != 4)
                    {
                        return;
                    }
                    firstMessage = false;
                }

                recievingMessage = new Nachricht();
                recievingMessage.Id = b;
                step = 1;
                return;
            }
            b = (byte)(b - Nachricht.CONST_CESAR);
            switch (step)
            {
                case 1:
                    recievingMessage.SeqNummer = b;
                    step++;
                    return;
                case 2:
                    recievingMessage.DLC = b;
                    // A length of zero means there are no data bytes, so the next byte is the
                    // checksum.
                    if (b <= 0)
                    {
                        step = 99;      //Checksum
                        return;
                    }
                    step++;
                    return;
                case 3:
                    recievingMessage.SetData(0, b);
                    // step - 2 is the number of data bytes stored so far, so once DLC bytes are
                    // in, the next byte is read as the checksum.
                    if ((step - 2) >= recievingMessage.DLC)
                    {
                        step = 99;
                        return;
                    }
                    step++;
                    return;
                case 4:
                    recievingMessage.SetData(1, b);
                    if ((step - 2) >= recievingMessage.DLC)
                    {
                        step = 99;
                        return;
                    }
                    step++;
                    return;
                case 5:
                    recievingMessage.SetData(2, b);
                    if ((step - 2) >= recievingMessage.DLC)
                    {
                        step = 99;
                        return;
                    }
                    step++;
                    return;
                case 6:
                    recievingMessage.SetData(3, b);
                    if ((step - 2) >= recievingMessage.DLC)
                    {
                        step = 99;
                        return;
                    }
                    step++;
                    return;
                case 7:
                    recievingMessage.SetData(4, b);
                    if ((step - 2) >= recievingMessage.DLC)
                    {
                        step = 99;
                        return;
                    }
                    step++;
                    return;
                case 8:
                    recievingMessage.SetData(5, b);
                    if ((step - 2) >= recievingMessage.DLC)
                    {
                        step = 99;
                        return;
                    }
                    step++;
                    return;
                case 9:
                    recievingMessage.SetData(6, b);
                    if ((step - 2) >= recievingMessage.DLC)
                    {
                        step = 99;
                        return;
                    }
                    step++;
                    return;
                case 10:
                    recievingMessage.SetData(7, b);
                    if ((step - 2) >= recievingMessage.DLC)
                    {
                        step = 99;
                        return;
                    }
                    step++;
                    return;
                case 11:
                    recievingMessage.SetData(8, b);
                    if ((step - 2) >= recievingMessage.DLC)
                    {
                        step = 99;
                        return;
                    }
                    step++;
                    return;
                case 99:
                    recievingMessage.Checksum = b;
                    // The frame is handed on and then cleared, so the next byte is read as a new
                    // Id.
                    HandleCompleteMessage(recievingMessage);
                    recievingMessage = null;
                    return;
                default:
                    // A length byte above nine: the frame is dropped once its data is full.
                    recievingMessage = null;
                    return;
            }

        }
        /// <summary>
        /// Frames failing IsMessageOk are dropped first, then a frame whose sequence equals that of
        /// the frame accepted just before; e.g. two frames in a row with sequence 7 keep only the
        /// first.
        /// </summary>
        private static void HandleCompleteMessage(Nachricht locMessage)
        {
            if (locMessage.IsMessageOk == false)
            {
                return;
            }
            if (locMessage.SeqNummer == lastReceiveSeq)
            {
                //Message is already in the List
                lastReceiveSeq = locMessage.SeqNummer;
                return;
            }
            lastReceiveSeq = locMessage.SeqNummer;
            // Id 21 goes to the speed queue, Id 16 only updates the state value and is not queued,
            // and every other Id goes to the general queue.
            if (locMessage.Id == 21)
            {
                lock (recievedSpeedMessages)
                {
                    recievedSpeedMessages.Enqueue(locMessage);
                }
                return;
            }
            else if (locMessage.Id == 16)
            {
                zustand = (ZustandsHandler.STZustand)(locMessage.GetData(0));
                return;
            }
            lock (recievedMessages)
            {
                recievedMessages.Enqueue(locMessage);
            }
        }

    }
    
}
