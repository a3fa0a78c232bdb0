using System;

namespace ObvoVel
{
    /// <summary>
    /// One frame of the controller link: Id, SeqNummer, DLC, up to 9 data bytes and a checksum.
    /// On the wire every byte is its value plus CONST_CESAR, modulo 256.
    /// </summary>
    class Nachricht
    {
        public const byte CONST_CESAR = 0x20;
        private const int MAX_DATA = 9;

        private readonly byte[] data = new byte[MAX_DATA];

        public byte Id { get; set; }
        public byte SeqNummer { get; set; }
        public byte DLC { get; set; }
        public byte Checksum { get; set; }

        public Nachricht()
        {
        }

        /// <summary>
        /// Takes the first dlc bytes of daten; a longer array is cut, a shorter one leaves zeros.
        /// </summary>
        public Nachricht(int id, int dlc, byte[] daten)
        {
            Id = (byte)id;
            DLC = (byte)dlc;
            Array.Copy(daten, data, Math.Min(dlc, daten.Length));
        }

        public byte GetData(int index)
        {
            return data[index];
        }

        public void SetData(int index, byte value)
        {
            data[index] = value;
        }

        /// <summary>
        /// Sum of Id, SeqNummer, DLC and the data bytes, modulo 256.
        /// </summary>
        private byte ComputeChecksum()
        {
            int sum = Id + SeqNummer + DLC;
            for (int i = 0; i < DLC; i++)
            {
                sum += data[i];
            }
            return (byte)sum;
        }

        public bool IsMessageOk
        {
            get { return Checksum == ComputeChecksum(); }
        }

        public byte[] GetSendByteVersion()
        {
            Checksum = ComputeChecksum();
            byte[] frame = new byte[DLC + 4];
            frame[0] = Id;
            frame[1] = SeqNummer;
            frame[2] = DLC;
            Array.Copy(data, 0, frame, 3, DLC);
            frame[DLC + 3] = Checksum;
            for (int i = 0; i < frame.Length; i++)
            {
                frame[i] = (byte)(frame[i] + CONST_CESAR);
            }
            return frame;
        }
    }
}
