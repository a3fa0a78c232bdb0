// Plain stand-in for the drive controller behind the USB adapter (a device, not rebuilt).
// It keeps its own 510 register cells, answers the program's messages from them, and moves a
// simulated drive while open or close commands keep arriving.
using System;
using System.Collections.Generic;

namespace FTD2XX_NET
{
    /// <summary>
    /// Simulates the drive controller in memory. Bytes written through FTDI.Write are shifted back
    /// by CESAR and gathered into frames of id, sequence, length, data and an 8-bit sum. Each good
    /// frame is answered by queuing an encoded reply frame, which Take hands back to reads.
    /// Register writes succeed only after a seed request followed by a matching key, and reads of
    /// addresses beyond the 510 cells give 0. The drive has no timer of its own: Move runs only
    /// when Pending is polled or a command arrives, and it advances one hall count per elapsed
    /// millisecond. It stops at either end, where it counts the operation in three register bytes,
    /// or goes to the intermediate state once no command has come for 120 ms.
    /// </summary>
    public class Controller
    {
        /// <summary>The adapter description that the program looks for.</summary>
        public const string Description = "POWERISE Link";
        /// <summary>Wire offset of every byte, the same as the program's message class uses.</summary>
        private const byte CESAR = 0x20;
        private const int REGISTERS = 510;
        private const int ADR_HALL_OPEN_HIGH = 3;
        private const int ADR_NUM_OPERATIONS = 406;
        private const int HALLS_PER_MS = 1;
        private const int COMMAND_HOLD_MS = 120;
        private const int LOG_INTERVAL_MS = 50;

        // States as the program numbers them.
        private const byte OPEN = 1, CLOSED = 2, CLOSING = 3, OPENING = 4, INTERMEDIATE = 7;

        private readonly object sync = new object();
        private readonly Queue<byte> outgoing = new Queue<byte>();
        private readonly List<byte> incoming = new List<byte>();
        private readonly Random random = new Random();

        public byte[] Registers { get; } = new byte[REGISTERS];
        public string SerialNumber { get; set; } = "SIM0001";
        public byte[] Version { get; set; } = { 1, 2, 1 };
        public byte State { get; private set; }
        public int Position { get; private set; }
        public bool Logging { get; private set; }
        /// <summary>When set, every key is refused, as by a controller that stays locked.</summary>
        public bool RefusesKey { get; set; }

        private byte sendSeq;
        private bool unlocked;
        private int seed = -1;
        private int direction;
        private DateTime lastCommand, lastStep, lastLog;

        internal void Open()
        {
            lock (sync)
            {
                outgoing.Clear();
                incoming.Clear();
                sendSeq = 0;
                unlocked = false;
            }
        }

        internal int Pending()
        {
            lock (sync)
            {
                Move(DateTime.Now);
                return outgoing.Count;
            }
        }

        internal int Take(byte[] buffer, int count)
        {
            lock (sync)
            {
                int n = 0;
                while (n < count && n < buffer.Length && outgoing.Count > 0)
                {
                    buffer[n++] = outgoing.Dequeue();
                }
                return n;
            }
        }

        /// <summary>
        /// Takes one write of the adapter as one block, so frames written from two threads do
        /// not mix.
        /// </summary>
        internal void Receive(byte[] wire, int count)
        {
            lock (sync)
            {
                for (int i = 0; i < count; i++)
                {
                    Receive(wire[i]);
                }
            }
        }

        /// <summary>
        /// Collects one wire byte; a complete frame with a good checksum is answered.
        /// </summary>
        private void Receive(byte wire)
        {
            lock (sync)
            {
                if (incoming.Count == 0 && wire < CESAR)
                {
                    return;
                }
                incoming.Add((byte)(wire - CESAR));
                if (incoming.Count < 3 || incoming.Count < incoming[2] + 4)
                {
                    return;
                }
                byte[] frame = incoming.ToArray();
                incoming.Clear();
                int sum = 0;
                for (int i = 0; i < frame.Length - 1; i++)
                {
                    sum += frame[i];
                }
                if ((byte)sum != frame[frame.Length - 1])
                {
                    return;
                }
                byte[] data = new byte[frame[2]];
                Array.Copy(frame, 3, data, 0, data.Length);
                Answer(frame[0], data);
            }
        }

        private void Answer(byte id, byte[] data)
        {
            switch (id)
            {
                case 3:
                    Send(4, Version[0], Version[1], Version[2], State);
                    break;
                case 5:
                case 7:
                    Command(id == 7 ? 1 : -1);
                    break;
                case 9:
                    byte[] pos = { (byte)((Position + 1000) / 256), (byte)((Position + 1000) % 256) };
                    Send(10, pos[0], pos[1], pos[0], pos[1]);
                    break;
                case 11:
                    Send(12, Write(data));
                    break;
                case 13:
                    byte[] values = new byte[data.Length / 2];
                    for (int i = 0; i < values.Length; i++)
                    {
                        int address = data[2 * i] * 256 + data[2 * i + 1];
                        values[i] = address < REGISTERS ? Registers[address] : (byte)0;
                    }
                    Send(14, values);
                    break;
                case 19:
                    Logging = data.Length > 0 && data[0] == 1;
                    Send(20, (byte)(Logging ? 1 : 0));
                    break;
                case 23:
                    Send(24);
                    break;
                case 80:
                    seed = random.Next(65536);
                    Send(81, (byte)(seed / 256), (byte)(seed % 256));
                    break;
                case 82:
                    unlocked = !RefusesKey && seed >= 0 && data.Length == 2 && data[0] * 256 + data[1] == seed / 17 + 2560;
                    seed = -1;
                    Send(83, (byte)(unlocked ? 1 : 0));
                    break;
            }
        }

        /// <summary>
        /// Stores the value bytes at the address, high byte first, and returns the answer code of
        /// the write's length; 0 refuses it.
        /// </summary>
        private byte Write(byte[] data)
        {
            if (!unlocked || data.Length < 3)
            {
                return 0;
            }
            int address = data[0] * 256 + data[1];
            byte code;
            int count;
            switch (data.Length)
            {
                case 3: code = 3; count = 1; break;
                case 5: code = (byte)(data[4] == 1 ? 5 : 4); count = 2; break;
                case 6: code = 6; count = 3; break;
                case 7: code = 8; count = 4; break;
                default: return 0;
            }
            if (address + count > REGISTERS)
            {
                return 0;
            }
            Array.Copy(data, 2, Registers, address, count);
            return code;
        }

        private void Command(int newDirection)
        {
            DateTime now = DateTime.Now;
            Move(now);
            lastCommand = now;
            if (direction == newDirection || State == (newDirection > 0 ? OPEN : CLOSED))
            {
                return;
            }
            direction = newDirection;
            lastStep = lastLog = now;
            SetState(direction > 0 ? OPENING : CLOSING);
        }

        /// <summary>
        /// Advances the drive by the time passed; it stops at the end position it moves towards,
        /// where a completed movement is counted, or when the commands have stopped coming.
        /// </summary>
        private void Move(DateTime now)
        {
            if (direction == 0)
            {
                return;
            }
            int openHalls = Registers[ADR_HALL_OPEN_HIGH] * 256 + Registers[ADR_HALL_OPEN_HIGH + 1];
            if (openHalls <= 0 || openHalls >= 32768)
            {
                openHalls = 1000;
            }
            int step = (int)(now - lastStep).TotalMilliseconds * HALLS_PER_MS;
            lastStep = lastStep.AddMilliseconds(step / HALLS_PER_MS);
            Position = Math.Max(0, Math.Min(openHalls, Position + direction * step));
            if (Logging && (now - lastLog).TotalMilliseconds >= LOG_INTERVAL_MS)
            {
                lastLog = now;
                int rpm5 = step > 0 ? 3000 : 0;
                int current = 200;
                int pwm = direction > 0 ? 200 : 600;
                Send(21, (byte)(rpm5 / 256), (byte)(rpm5 % 256), (byte)(current / 256), (byte)(current % 256),
                    (byte)(Position / 256), (byte)(Position % 256), (byte)(pwm / 256), (byte)(pwm % 256));
            }
            if (Position == (direction > 0 ? openHalls : 0))
            {
                direction = 0;
                SetState(Position == 0 ? CLOSED : OPEN);
                int count = Registers[ADR_NUM_OPERATIONS] * 65536 + Registers[ADR_NUM_OPERATIONS + 1] * 256 + Registers[ADR_NUM_OPERATIONS + 2] + 1;
                Registers[ADR_NUM_OPERATIONS] = (byte)(count / 65536);
                Registers[ADR_NUM_OPERATIONS + 1] = (byte)(count / 256);
                Registers[ADR_NUM_OPERATIONS + 2] = (byte)count;
            }
            else if ((now - lastCommand).TotalMilliseconds > COMMAND_HOLD_MS)
            {
                direction = 0;
                SetState(INTERMEDIATE);
            }
        }

        private void SetState(byte state)
        {
            State = state;
            Send(16, state);
        }

        private void Send(byte id, params byte[] data)
        {
            sendSeq++;
            int sum = id + sendSeq + data.Length;
            outgoing.Enqueue((byte)(id + CESAR));
            outgoing.Enqueue((byte)(sendSeq + CESAR));
            outgoing.Enqueue((byte)(data.Length + CESAR));
            foreach (byte b in data)
            {
                sum += b;
                outgoing.Enqueue((byte)(b + CESAR));
            }
            outgoing.Enqueue((byte)(sum + CESAR));
        }
    }
}
