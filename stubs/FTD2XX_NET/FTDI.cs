// Stand-in for FTDI's managed D2XX wrapper (FTD2XX_NET.dll): only the members the program calls.
// Instead of a USB adapter it talks to the stand-in controller in Controller.cs.
namespace FTD2XX_NET
{
    /// <summary>
    /// Passes the program's adapter calls to the static Device controller, which is the only device
    /// listed. Unlike the real wrapper, the baud, data and flow setters ignore their arguments and
    /// return FT_OK, and Read returns at once with what is queued instead of waiting up to its
    /// timeout for the requested count.
    /// </summary>
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED
        }

        public enum FT_DEVICE
        {
            FT_DEVICE_UNKNOWN,
            FT_DEVICE_X_SERIES
        }

        public class FT_DEVICE_INFO_NODE
        {
            public FT_DEVICE Type;
            public string Description;
            public string SerialNumber;
        }

        /// <summary>
        /// The controller behind the adapter; null means no adapter is plugged in.
        /// </summary>
        public static Controller Device { get; set; } = new Controller();

        private Controller opened;

        public bool IsOpen
        {
            get { return opened != null; }
        }

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = Device == null ? 0u : 1u;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            if (Device == null || devicelist.Length < 1)
            {
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            }
            devicelist[0] = new FT_DEVICE_INFO_NODE
            {
                Type = FT_DEVICE.FT_DEVICE_X_SERIES,
                Description = Controller.Description,
                SerialNumber = Device.SerialNumber
            };
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS SetBaudRate(uint BaudRate)
        {
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS SetDataCharacteristics(byte DataBits, byte StopBits, byte Parity)
        {
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS SetFlowControl(ushort FlowControl, byte Xon, byte Xoff)
        {
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenBySerialNumber(string serialnumber)
        {
            if (Device == null || Device.SerialNumber != serialnumber)
            {
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            }
            opened = Device;
            opened.Open();
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            opened = null;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
        {
            if (opened == null)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            opened.Receive(dataBuffer, numBytesToWrite);
            numBytesWritten = (uint)numBytesToWrite;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetRxBytesAvailable(ref uint RxQueue)
        {
            if (opened == null)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            RxQueue = (uint)opened.Pending();
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
        {
            if (opened == null)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            numBytesRead = (uint)opened.Take(dataBuffer, (int)numBytesToRead);
            return FT_STATUS.FT_OK;
        }
    }
}
