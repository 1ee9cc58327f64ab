/*
 * Drives a device over a 115200-baud serial port with framed commands and busy-waits for replies
 * assembled on the serial event thread. DataReceivedHandler appends each chunk to
 * ListByteDataReceived, and raiseAppSerialDataEvent ends an exchange either on an exact byte count
 * or, when NumOfBytesExpected is 999999, on an ACK-STX frame whose length field matches its size.
 * Completion sets the static Finished flag, which WriteCommand, Poll and PollFirmware spin on for
 * up to 10 seconds. It also raises OnClientByteListReady, whose handler sets the
 * FinishedEventReceived flag that ReadFromDevice and the write methods spin on. OpenPort must run
 * before any exchange. FirmWareUpdate chains a poll, a reset, eight 64 KiB blocks and an exit
 * command through a BackgroundWorker.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel;

namespace SerialDLL
{
    /// <summary>
    /// Status passed with each raise of OnClientByteListReady; Undefined is the starting value of
    /// the status field.
    /// </summary>
    public enum State
    {
        Undefined = -1,
        OK = 1,
        NotFinished = 2,
        /// <summary>
        /// Raised when a 10-second wait in WriteCommand, Poll or PollFirmware ends without
        /// completion.
        /// </summary>
        NoContact = 3,
        CheckSumFailure = 4,
        /// <summary>
        /// Raised each time a framed reply's byte count differs from its length field plus 8, which
        /// includes a frame that has only partly arrived.
        /// </summary>
        DataLengthFailuere = 5
    }

    public class RS232
    {

        /// <summary>
        /// Receives the shared received-byte list itself, together with the status of the exchange.
        /// </summary>
        public delegate void OnByteListReady(List<byte> value, State status);
        public delegate void OnError(Exception p_ex);

        public static event OnByteListReady OnClientByteListReady;
        /// <summary>
        /// Receives exceptions caught in the data handler, the frame checks and the firmware
        /// methods; it is raised with ?. so it needs no subscriber.
        /// </summary>
        public static event OnError OnClientError;
        /// <summary>
        /// Created and opened by OpenPort; every write method dereferences it, so it is null until
        /// then.
        /// </summary>
        public SerialPort port;
        /// <summary>
        /// Reply buffer shared by two threads: the serial event thread appends to it, and the
        /// calling thread clears it before each exchange and reads its first byte after polls. A
        /// valid framed reply is trimmed in place to its body.
        /// </summary>
        private List<byte> ListByteDataReceived = new List<byte>();
        /// <summary>
        /// Set by the event handler on the serial event thread and spun on by ReadFromDevice,
        /// WriteToDevice and WriteToDeviceFirmware; volatile, so an optimizing JIT cannot hoist
        /// the read out of those loops.
        /// </summary>
        private volatile bool FinishedEventReceived = false;
        /// <summary>
        /// Static, so one expected count is shared by all instances: a positive count ends an
        /// exchange when exactly that many bytes have arrived, and 999999 selects framed-reply
        /// parsing instead.
        /// </summary>
        private static int NumOfBytesExpected;
        /// <summary>
        /// Static flag set on the serial event thread and spun on by the calling thread (volatile,
        /// like FinishedEventReceived); each exchange clears it before it writes, so a reply that
        /// came late for an earlier exchange cannot end the wait of the next one.
        /// </summary>
        private static volatile bool Finished;
        /// <summary>
        /// Last status delivered to this instance's handler.
        /// </summary>
        private State status = State.Undefined;
        /// <summary>
        /// Largest slice handed to one port.Write call: a 65536-byte firmware block makes a
        /// 65544-byte frame, written as 65535 bytes and then 9.
        /// </summary>
        private int iPackageSize = 65535;

        public RS232()
        {
            // The event is static, so every constructed instance adds another subscription and
            // each raise reaches all of them; each instance takes only the raises of its own list.
            OnClientByteListReady += new RS232.OnByteListReady(On_RS232_ByteListReady);
        }

        private void On_RS232_ByteListReady(List<byte> pReceivedByteList, State pStatus)
        {
            // A raise with another instance's list is that instance's reply, not this one's.
            if (pReceivedByteList != ListByteDataReceived)
                return;
            ListByteDataReceived = pReceivedByteList;
            status = pStatus;
            // Written last: the volatile write publishes status before a spinning caller can see
            // the flag.
            FinishedEventReceived = true;
        }

        #region Port Communication
        /// <summary>
        /// Replaces any open port with a new one at 115200 baud, 8 data bits, no parity and one
        /// stop bit, with a 4096-byte driver read buffer.
        /// </summary>
        public void OpenPort(string pPortName)
        {
            if (port != null)
            {
                if (port.IsOpen == true)
                {
                    port.Close();
                    // Removing a fresh delegate works because delegates compare equal by target
                    // and method, so the old handler stops receiving.
                    port.DataReceived -= new SerialDataReceivedEventHandler(DataReceivedHandler);
                }
            }

            port = new SerialPort(pPortName, 115200, Parity.None, 8, StopBits.One);
            port.ReadBufferSize = 4096;
            port.DataReceived += new SerialDataReceivedEventHandler(DataReceivedHandler);
            // Now Open the port.
            port.Open();
            port.BaseStream.FlushAsync();
        }

        /// <summary>
        /// Does nothing when no port exists or it is already closed; the SerialPort object stays
        /// assigned either way.
        /// </summary>
        public void ClosePort()
        {
            if (port != null)
            {
                if (port.IsOpen == true)
                {
                    port.Close();
                    port.DataReceived -= new SerialDataReceivedEventHandler(DataReceivedHandler);
                }
            }
        }

        /// <summary>
        /// Runs on the serial event thread whenever data arrives; a reply can come split over
        /// several calls, so each call passes on only what is buffered now.
        /// </summary>
        private void DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                byte[] res = new byte[port.BytesToRead];
                port.Read(res, 0, res.Length);
                raiseAppSerialDataEvent(res);
            }
            catch (Exception ex)
            {
                // Also a port closed while data arrives (InvalidOperationException); reported only
                // to a subscriber, as nothing on the serial event thread may throw.
                OnClientError?.Invoke(ex);
            }
        }
        #endregion

        /// <summary>
        /// Appends a chunk to the reply buffer and decides whether the current exchange is
        /// complete; an incomplete counted reply raises nothing and waits for the next chunk.
        /// </summary>
        private List<byte> raiseAppSerialDataEvent(byte[] res)
        {
            try
            {
                foreach (byte data in res)
                {
                    ListByteDataReceived.Add(data);
                }

                //time-out 
                if (NumOfBytesExpected == 999999)
                {
                    int iDataLength = 0;
                    //for better performance (bytes are fast..)
                    if (ListByteDataReceived.Count >= 2)
                    {
                        // A reply that does not start with ACK (0x06) then STX (0x02) is never
                        // judged here, so its exchange ends only by the 10-second timeout.
                        if ((ListByteDataReceived.ElementAt(0) == 0x06)
                            && (ListByteDataReceived.ElementAt(1) == 0x02)) // = header received without any flags and in the first position
                        {
                            // Layout: ACK, STX, 4 little-endian length bytes, n body bytes,
                            // checksum, trailer, so n = 3 needs exactly 11 bytes.
                            bool bIsDataLengthCorrect = CheckDataLengthReceived(ref ListByteDataReceived, out iDataLength);

                            if (bIsDataLengthCorrect)
                            {
                                // With n = 3 the checksum at index 9 must equal the low byte of
                                // the sum of indices 2 to 8.
                                bool bChecksum = CheckChecksum(ref ListByteDataReceived, iDataLength);
                                if (bChecksum)
                                {
                                    // Trims in place to indices 6 to 8 of that example, so
                                    // subscribers see only the body.
                                    FitArrayToRelevantInformation(ListByteDataReceived);

                                    // Set before raising the event so a thread waiting in
                                    // WriteCommand or Poll sees completion; a checksum failure
                                    // below ends the wait the same way.
                                    Finished = true;

                                    // Passing the instance's own list lets only this instance's
                                    // handler accept the raise.
                                    OnClientByteListReady(ListByteDataReceived, State.OK);

                                    return ListByteDataReceived;
                                }
                                else
                                {
                                    // A bad checksum still ends the wait; the caller learns of it
                                    // only through the raised status.
                                    Finished = true;
                                    OnClientByteListReady(ListByteDataReceived, State.CheckSumFailure);
                                    return ListByteDataReceived;
                                }
                            }
                            else
                            {
                                // Finished stays false here, so the waiting caller keeps spinning
                                // until later bytes make the length match or its 10 seconds run
                                // out.
                                OnClientByteListReady(ListByteDataReceived, State.DataLengthFailuere);
                                return ListByteDataReceived;
                            }
                        }
                    }
                }

                //No time-out implemented
                else if (NumOfBytesExpected == ListByteDataReceived.Count)
                {
                    Finished = true;
                    OnClientByteListReady(ListByteDataReceived, State.OK);
                    return ListByteDataReceived;
                }

                return ListByteDataReceived;
            }
            catch (Exception ex)
            {
                // A throw from a subscriber of OnClientByteListReady also lands here.
                OnClientError?.Invoke(ex);
            }
            return ListByteDataReceived;
        }

        /// <summary>
        /// UTF-8, so a non-ASCII character adds several bytes to the data and to the length field
        /// built from it.
        /// </summary>
        public byte[] GetBytesFromDataString(string pDataString)
        {
            return Encoding.UTF8.GetBytes(pDataString);
        }

        /// <summary>
        /// Frame: STX, data length as 4 little-endian bytes, command byte, data, one-byte sum, ETX;
        /// type 0x21 with data {0x41} gives 02 01 00 00 00 21 41 63 03.
        /// </summary>
        public List<byte> GetWriteToVC_Command(byte pTypeOfCommand, byte[] pDataBytes)
        {
            List<byte> result = new List<byte>();

            UInt32 uiDataLength = (uint)pDataBytes.Count();
            result.Add((byte)(uiDataLength & 0xff));
            result.Add((byte)((uiDataLength >> 8) & 0xff));
            result.Add((byte)((uiDataLength >> 16) & 0xff));
            result.Add((byte)((uiDataLength >> 24) & 0xff));
            result.Add(pTypeOfCommand);
            result.AddRange(pDataBytes);
            // Summed before STX is added, so the checksum covers length, command and data; the
            // cast keeps the low byte (1 + 0x21 + 0x41 = 0x63).
            result.Add((byte)result.Sum(x => (int)x));

            result.Insert(0, 0x02);
            result.Add(0x03);

            return result;
        }

        public List<byte> GetWriteToVC_Command(byte pTypeOfCommand, string pDataString)
        {
            return GetWriteToVC_Command(pTypeOfCommand, GetBytesFromDataString(pDataString));
        }
        #region Task scheduler commands

        /// <summary>
        /// Same frame layout with length 2 and command 0x20; only the low byte of each parameter is
        /// sent, so param1 = 1 and param2 = 5 give 02 02 00 00 00 20 01 05 28 03.
        /// </summary>
        public byte[] GetSerialCommand(UInt32 param1, UInt32 param2)
        {
            List<byte> result = new List<byte>();

            result.AddRange(new byte[] { 0x02, 0x00, 0x00, 0x00, 0x20 });
            result.Add((byte)param1);
            result.Add((byte)param2);
            result.Add((byte)result.Sum(x => (int)x));

            result.Insert(0, 0x02);
            result.Add(0x03);

            return result.ToArray();
        }

        #endregion

        /// <summary>
        /// Sends a command and blocks until this instance's handler has fired, either with the
        /// reply or with WriteCommand's NoContact raise, then pauses 100 ms.
        /// </summary>
        public void ReadFromDevice(byte[] pCommand, int pNumOfBytesExpected)
        {
            FinishedEventReceived = false;

            WriteCommand(pCommand, pCommand.Length, iPackageSize, pNumOfBytesExpected);
            // WriteCommand can see Finished before the event reaches the handler, so this spin
            // covers that gap; it has no timeout of its own.
            while (FinishedEventReceived == false)
            { }
            FinishedEventReceived = false;
            Thread.Sleep(100);
        }

        /// <summary>
        /// Polls for an ACK, sends the command, waits as ReadFromDevice does, then polls again
        /// until an ACK arrives or the tries run out.
        /// </summary>
        public void WriteToDevice(byte[] pCommand, int pNumOfBytesExpected)
        {
            FinishedEventReceived = false;

            // Poll resets NumOfBytesExpected to 1 and clears the buffer, so the count passed in
            // takes effect only in the WriteCommand below.
            Poll(100, true);
            // To give some time for the device to set up
            Thread.Sleep(100);
            // Poll's one-byte reply also raised the event and set this flag; without clearing it,
            // the spin below could end on that stale value.
            FinishedEventReceived = false;

            WriteCommand(pCommand, pCommand.Length, iPackageSize, pNumOfBytesExpected);
            while (FinishedEventReceived == false)
            { }
            FinishedEventReceived = false;
            Thread.Sleep(100);
            Poll(100, true);
        }

        /// <summary>
        /// Firmware variant: waits 1 s instead of 100 ms after the reply and polls with
        /// PollFirmware, whose reply replaces the command's reply in the buffer.
        /// </summary>
        private void WriteToDeviceFirmware(byte[] pCommand, int pNumOfBytesExpected)
        {
            FinishedEventReceived = false;
            Poll(100, true);
            // To give some time for the device to set up
            Thread.Sleep(100);
            FinishedEventReceived = false;
            WriteCommand(pCommand, pCommand.Length, iPackageSize, pNumOfBytesExpected);
            while (FinishedEventReceived == false)
            { }
            FinishedEventReceived = false;
            Thread.Sleep(1000);
            PollFirmware(1000, true);
        }

        /// <summary>
        /// Sends the one-byte poll 0x05 and waits up to 10 s for one byte back, up to NumberOfPolls
        /// times with 1 s between tries. It returns early on ACK 0x06 when pBreakOnACK is true, so
        /// 1000 failed tries block for over three hours.
        /// </summary>
        public void PollFirmware(int NumberOfPolls, bool pBreakOnACK = true)
        {
            for (int i = 0; i < NumberOfPolls; i++)
            {
                ListByteDataReceived.Clear();
                Finished = false;
                // Don't change this! It's a polling command!
                var command = new byte[] { 0x05 };

                NumOfBytesExpected = 1;

                DateTime dtEnd = DateTime.Now.AddSeconds(10);

                // The poll is one byte, so this loop writes once.
                for (int j = 0; j < command.Length;)
                {
                    // Getting the amount of data we need to send.
                    int dataLen = Math.Min(command.Length - j, iPackageSize);

                    port.Write(command, j, dataLen);

                    // Moving to the next location where we send data.
                    j += iPackageSize;
                }

                while (Finished == false && (DateTime.Now < dtEnd)) { }

                if (Finished == true)
                {
                    // Finished in counting mode means exactly one byte arrived, so index 0 exists;
                    // any other byte, or pBreakOnACK false, moves on to the next try.
                    if (ListByteDataReceived.ElementAt(0) == 0x06 & pBreakOnACK == true)
                    {
                        Finished = false;
                        Thread.Sleep(100);
                        return;
                    }
                }
                else
                {
                    // Raised on every timed-out try, with an empty buffer.
                    OnClientByteListReady(ListByteDataReceived, State.NoContact);
                }

                Finished = false;

                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Same handshake as PollFirmware but with 100 ms between tries; with 100 tries it can
        /// block for about 17 minutes.
        /// </summary>
        public void Poll(int NumberOfPolls, bool pBreakOnACK = true)
        {
            for (int i = 0; i < NumberOfPolls; i++)
            {
                ListByteDataReceived.Clear();
                Finished = false;
                // Don't change this! It's a polling command!
                var command = new byte[] { 0x05 };

                NumOfBytesExpected = 1;

                DateTime dtEnd = DateTime.Now.AddSeconds(10);

                for (int j = 0; j < command.Length;)
                {
                    // Getting the amount of data we need to send.
                    int dataLen = Math.Min(command.Length - j, iPackageSize);

                    port.Write(command, j, dataLen);

                    // Moving to the next location where we send data.
                    j += iPackageSize;
                }

                while (Finished == false && (DateTime.Now < dtEnd)) { }

                if (Finished == true)
                {
                    if (ListByteDataReceived.ElementAt(0) == 0x06 & pBreakOnACK == true)
                    {
                        Finished = false;
                        Thread.Sleep(100);
                        return;
                    }
                }
                else
                {
                    OnClientByteListReady(ListByteDataReceived, State.NoContact);
                }

                Finished = false;

                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Sends a command in iPackageSize slices, a parameter that shadows the field, and spins
        /// until the reply completes or 10 s pass.
        /// </summary>
        private void WriteCommand(byte[] command, int commandLength, int iPackageSize, int iNumOfBytesExpected)
        {
            // Buffer, flag and expected count are all reset before the first byte goes out, since
            // the reply can start arriving during the write.
            ListByteDataReceived.Clear();
            Finished = false;
            NumOfBytesExpected = iNumOfBytesExpected;

            // The deadline starts before the write, so a long write uses up part of the 10 s.
            DateTime dtEnd = DateTime.Now.AddSeconds(10);

            for (int j = 0; j < commandLength;)
            {
                // Getting the amount of data we need to send.
                int dataLen = Math.Min(commandLength - j, iPackageSize);

                port.Write(command, j, dataLen);

                // Moving to the next location where we send data.
                j += iPackageSize;
            }

            while (Finished == false && (DateTime.Now < dtEnd)) { }

            if (Finished != true)
            {
                // On timeout the raise carries whatever partial bytes arrived; this raise is what
                // ends the FinishedEventReceived spins of the callers.
                OnClientByteListReady(ListByteDataReceived, State.NoContact);
            }
            Finished = false;
        }

        /// <summary>
        /// Removes the 6-byte head and 2-byte tail in place; the length check has already
        /// guaranteed at least 8 bytes, and a shorter list would make RemoveRange throw.
        /// </summary>
        public List<byte> FitArrayToRelevantInformation(List<byte> p_byteArrayReceivedData)
        {
            //delete SOH, CTRL, LENGTH, COMMAND
            p_byteArrayReceivedData.RemoveRange(0, 6);

            //delete Checksum, ETX
            p_byteArrayReceivedData.RemoveRange(p_byteArrayReceivedData.Count - 2, 2);

            return p_byteArrayReceivedData;
        }

        /// <summary>
        /// Sums the 4 length bytes and n body bytes from index 2 and compares the sum's low byte,
        /// on a little-endian host, with the byte at index 6 + n.
        /// </summary>
        private bool CheckChecksum(ref List<byte> p_ListByteDataReceived, int p_DataLength)
        {
            bool b_Ok = false;

            List<byte> ListByteRange = p_ListByteDataReceived.GetRange(2, (p_DataLength + 4));

            int sum = ListByteRange.Sum(x => (int)x);

            byte[] checksum = BitConverter.GetBytes(sum);

            if (checksum[0] == p_ListByteDataReceived.ElementAt(6 + p_DataLength))
            {
                //Checksum is correct
                b_Ok = true;
            }
            return b_Ok;
        }

        /// <summary>
        /// Gives false with length 0 when fewer than 6 bytes are in; otherwise true only when the
        /// count is exactly the length field plus 8. Parse failures are reported and give false.
        /// </summary>
        private bool CheckDataLengthReceived(ref List<byte> p_ListByteDataReceived, out int p_DataLength)
        {
            bool result = false;
            int iDataLength = 0;

            try
            {
                if (p_ListByteDataReceived.Count >= 6)
                {
                    iDataLength = GetDataLength(ref p_ListByteDataReceived);
                    if (p_ListByteDataReceived.Count == (iDataLength + 8))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                OnClientError?.Invoke(ex);
            }

            p_DataLength = iDataLength;
            return result;
        }

        /// <summary>
        /// Gets the Datalength of your data in the p_ListByteDataReceived
        /// </summary>
        /// <param name="p_ListByteDataReceived"></param>
        /// <returns>zero if the header in invalid
        /// </returns>
        private int GetDataLength(ref List<byte> p_ListByteDataReceived)
        {
            int dataLength = 0;
            // Requires STX at index 1; otherwise the length is 0.
            if ((p_ListByteDataReceived.ElementAt(1) == 0x02) && (p_ListByteDataReceived.Count >= 6))
            {
                // Bytes 03 00 00 00 become "03000000", LittleEndian swaps it to "00000003", and
                // the parse gives 3.
                byte[] lengthBytes = p_ListByteDataReceived.GetRange(2, 4).ToArray();
                string lengthHex = BitConverter.ToString(lengthBytes).Replace("-", String.Empty);
                lengthHex = LittleEndian(lengthHex);
                dataLength = int.Parse(lengthHex, System.Globalization.NumberStyles.HexNumber);
            }

            return dataLength;
        }

        /// <summary>
        /// Reverses the byte order of an 8-hex-digit value on a little-endian host: 0x03000000 is
        /// stored as 00 00 00 03, giving "00000003".
        /// </summary>
        private static string LittleEndian(string num)
        {
            int number = Convert.ToInt32(num, 16);
            byte[] bytes = BitConverter.GetBytes(number);
            string retval = "";
            foreach (byte b in bytes)
                retval += b.ToString("X2");
            return retval;
        }

        /// <summary>
        /// Polls for an ACK, then sends a reset, eight 64 KiB image blocks and an exit command,
        /// each followed by a firmware poll, and stops at the first cancellation. Progress runs
        /// from 10 to 100 in steps of 10.
        /// </summary>
        public bool FirmWareUpdate(string FileName, BackgroundWorker BW)
        {
            BW.ReportProgress(0);

            try
            {
                // Poll the device
                Poll(100, true);
                // If every poll timed out the buffer is empty, ElementAt throws, and the catch
                // below cancels and returns false.
                if (ListByteDataReceived.ElementAt(0) != 0x06)
                {
                    BW.CancelAsync();
                    return false;
                }

                BW.ReportProgress(0);

                // Get the data
                byte[] iImage = File.ReadAllBytes(FileName);

                if (BW.CancellationPending == true)
                    return false;

                // BL_Reset command
                FirmWareUpdate_Execute(0, new byte[] { }, BW, 10);

                if (BW.CancellationPending == true)
                    return false;

                // Send block #0 (64kb)
                FirmWareUpdate_Execute(1, iImage.Take(65536).ToArray(), BW, 20);

                if (BW.CancellationPending == true)
                    return false;

                // Send block #1 (64kb)
                FirmWareUpdate_Execute(2, iImage.Skip(65536).Take(65536).ToArray(), BW, 30);

                if (BW.CancellationPending == true)
                    return false;

                // Send block #2 (64kb)
                FirmWareUpdate_Execute(3, iImage.Skip(131072).Take(65536).ToArray(), BW, 40);

                if (BW.CancellationPending == true)
                    return false;

                // Send block #3 (64kb)
                FirmWareUpdate_Execute(4, iImage.Skip(196608).Take(65536).ToArray(), BW, 50);

                if (BW.CancellationPending == true)
                    return false;

                // Send block #4 (64kb)
                FirmWareUpdate_Execute(5, iImage.Skip(262144).Take(65536).ToArray(), BW, 60);

                if (BW.CancellationPending == true)
                    return false;

                // Send block #5 (64kb)
                FirmWareUpdate_Execute(6, iImage.Skip(327680).Take(65536).ToArray(), BW, 70);

                if (BW.CancellationPending == true)
                    return false;

                // Send block #6 (64kb)
                FirmWareUpdate_Execute(7, iImage.Skip(393216).Take(65536).ToArray(), BW, 80);

                if (BW.CancellationPending == true)
                    return false;

                // Send block #7 (64kb)
                FirmWareUpdate_Execute(8, iImage.Skip(458752).Take(65536).ToArray(), BW, 90);

                if (BW.CancellationPending == true)
                    return false;

                //BL_EXIT Command
                FirmWareUpdate_Execute(1, null, BW, 100);

                // The result depends on the final poll's ACK; a block that failed has already
                // cancelled the worker, which the checks above end on.
                PollFirmware(1000, true);

                if (ListByteDataReceived.ElementAt(0) == 0x06)
                {
                    return true;
                }
                else
                {
                    BW.CancelAsync();
                    return false;
                }
            }
            catch (Exception ex)
            {
                OnClientError?.Invoke(ex);
                BW.CancelAsync();
                return false;
            }
        }

        /// <summary>
        /// Builds one firmware frame, sends it expecting a one-byte reply, and returns true with a
        /// progress report when the buffer's first byte is ACK; otherwise it cancels the worker.
        /// </summary>
        public bool FirmWareUpdate_Execute(uint p_Param1, byte[] p_Data, BackgroundWorker BW, int p_ProgressValue)
        {
            bool result = false;
            List<byte> command;

            try
            {
                command = new List<byte>();

                if (p_Data != null)
                {
                    uint uiDataLength = (uint)p_Data.Count();
                    command.Add((byte)(uiDataLength & 0xff));
                    command.Add((byte)((uiDataLength >> 8) & 0xff));
                    command.Add((byte)((uiDataLength >> 16) & 0xff));
                    command.Add((byte)((uiDataLength >> 24) & 0xff));
                    // Param 3, for instance, gives command byte 0x13.
                    command.Add((byte)((p_Param1 == 0) ? 0x10 : (0x10 + p_Param1)));
                    command.AddRange(p_Data);
                    command.Add((byte)command.Sum(x => (int)x));

                    command.Insert(0, 0x02);
                    command.Add(0x03);
                }
                else
                {
                    // Length field 1 with command 0x0F, so the single body byte is the low byte of
                    // p_Param1.
                    command.AddRange(new byte[] { 0x01, 0x00, 0x00, 0x00, 0x0F});
                    command.Add((byte)p_Param1);
                    command.Add((byte)command.Sum(x => (int)x));

                    command.Insert(0, 0x02);
                    command.Add(0x03);
                }

                try
                {
                    WriteToDeviceFirmware(command.ToArray(), 1);
                }
                catch (TimeoutException ex)
                {
                    OnClientError?.Invoke(ex);
                }

                // The buffer now holds the closing PollFirmware reply, not the reply to the frame;
                // an empty buffer throws into the catch below.
                if (ListByteDataReceived.ElementAt(0) != 0x06)
                {
                    BW.CancelAsync();
                    return result;
                }

                result = true;
                BW.ReportProgress(p_ProgressValue);
                return result;
            }
            catch (Exception ex)
            {
                OnClientError?.Invoke(ex);
                BW.CancelAsync();
                return result;
            }
        }
    }
}
