/*
 * Exercises RS232's serial calls against a fixture device whose behaviour each test picks with
 * fx.Use ("device", "writes", "late", "bad" or "silent"). Results are read back from the fixture's
 * LastState, LastList and Replies rather than from return values, since these change as RS232
 * answers. All tests share one class fixture, so each test picks its scenario first and restores
 * any handler it removes. Reads are trimmed with FitArrayToRelevantInformation before decoding,
 * and writes are built with GetWriteToVC_Command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using SerialDLL;
using Xunit;

namespace SerialDLL.Tests
{
    /// <summary>
    /// Runs RS232 against the VenCube stand-in as frmVenToolThin, frmEVA55 and frmEVA99 call it.
    /// </summary>
    public class RS232Tests : IClassFixture<DeviceFixture>
    {
        // The program's commands (frmVenToolThin.cs, frmEVA55.cs, frmEVA99.cs).
        static readonly byte[] Command_Version = { 0x2, 0x0, 0x0, 0x0, 0x0, 0x27, 0x27, 0x3 };
        static readonly byte[] Command_EVA50 = { 0x2, 0x2, 0x0, 0x0, 0x0, 0x20, 0x32, 0x0, 0x54, 0x3 };
        static readonly byte[] Command_ENQ = { 5 };
        /// <summary>
        /// ACK is the single byte that every poll and write reply is compared with in these tests.
        /// </summary>
        static readonly byte[] ACK = { 0x06 };

        private readonly DeviceFixture fx;
        /// <summary>
        /// Rs is the fixture's one RS232, shared by every test in the class; only the
        /// second-instance test creates another.
        /// </summary>
        private RS232 Rs => fx.Rs;

        public RS232Tests(DeviceFixture fx) { this.fx = fx; }

        /// <summary>Reads the EVA 50 list like the readers do: framed read, then one more FitArrayToRelevantInformation.</summary>
        private string[] ReadEva50()
        {
            // 999999 is passed as the expected length for the list read, where the version read
            // passes 1 and the ENQ read passes 36.
            Rs.ReadFromDevice(Command_EVA50, 999999);
            Assert.Equal(State.OK, fx.LastState);
            string text = Encoding.UTF8.GetString(Rs.FitArrayToRelevantInformation(fx.LastList).ToArray());
            // Splitting on both CR and LF with RemoveEmptyEntries turns each CRLF pair into one
            // line break and drops blank lines, so callers can match whole lines with Contains.
            return text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>Writes EVA text like the writers do; poll, write and poll are each answered with ACK.</summary>
        private void WriteEva(string text)
        {
            // The count is taken first so the checks below see only this write's replies, because
            // the log also keeps the replies of earlier tests.
            int before = fx.Replies.Count;
            Rs.WriteToDevice(Rs.GetWriteToVC_Command(JobType.Write_EVA, text).ToArray(), 1);
            var replies = fx.Replies.Skip(before).ToList();
            // Exactly three replies are expected: one ACK each for the poll before, the write and
            // the poll after.
            Assert.Equal(3, replies.Count);
            Assert.All(replies, r => { Assert.Equal(State.OK, r.State); Assert.Equal(ACK, r.Bytes); });
        }

        [Fact]
        public void Poll_then_version_then_ENQ_gives_the_36_byte_info()
        {
            fx.Use("device");
            // The version command is itself answered only with ACK, and the info comes with the
            // ENQ read that follows it.
            Rs.Poll(4, true);
            Assert.Equal(ACK, fx.LastList);
            Rs.ReadFromDevice(Command_Version, 1);
            Assert.Equal(State.OK, fx.LastState);
            Assert.Equal(ACK, fx.LastList);

            Rs.ReadFromDevice(Command_ENQ, 36);
            Assert.Equal(State.OK, fx.LastState);
            Assert.Equal(36, fx.LastList.Count);
            byte[] info = Rs.FitArrayToRelevantInformation(fx.LastList).ToArray();
            // Of the 36 bytes read, 28 remain after trimming; the test checks the first 4 of these
            // and bytes 20 to 27.
            Assert.Equal(28, info.Length);
            Assert.Equal("2140", Encoding.ASCII.GetString(info, 0, 4));
            Assert.Equal("VC004711", Encoding.ASCII.GetString(info, 20, 8));

            // A final poll checks that the line still answers normally after the info read.
            Rs.Poll(100, true);
            Assert.Equal(ACK, fx.LastList);
        }

        [Fact]
        public void ReadFromDevice_gives_the_EVA_text()
        {
            fx.Use("device");
            Assert.Contains("MA5*GW120*1*0*0*2*0*30*0", ReadEva50());
        }

        [Fact]
        public void WriteToDevice_is_read_back()
        {
            fx.Use("writes");
            // The written line ends in CRLF but is looked for without it, because ReadEva50 splits
            // on line breaks.
            WriteEva("MA5*GW2*1500\r\n");
            Assert.Contains("MA5*GW2*1500", ReadEva50());
        }

        [Fact]
        public void FirmWareUpdate_sends_the_image_and_reports_progress()
        {
            fx.Use("device");
            // 300000 random bytes from a fixed seed make the image repeatable between runs and
            // large enough to give many progress steps.
            byte[] image = new byte[300000];
            new Random(7).NextBytes(image);
            string file = Path.Combine(fx.Dir, "image.bin");
            File.WriteAllBytes(file, image);
            var bw = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            var progress = new List<int>();
            bw.ProgressChanged += (s, e) => progress.Add(e.ProgressPercentage);

            Assert.True(Rs.FirmWareUpdate(file, bw));
            Assert.False(bw.CancellationPending);
            // Progress must be reported at 0 twice and then in steps of 10 up to 100, and
            // FirmwareOut must hold the image byte for byte.
            Assert.Equal(new[] { 0, 0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100 }, progress);
            Assert.Equal(image, File.ReadAllBytes(fx.FirmwareOut));
        }

        [Fact]
        public void FirmWareUpdate_of_a_missing_image_fails_without_an_error_subscriber()
        {
            fx.Use("device");
            var bw = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            // OnClientError is static and shared by all tests, so the fixture's handler is removed
            // for this call only and put back in finally.
            RS232.OnClientError -= fx.OnError;
            try
            {
                Assert.False(Rs.FirmWareUpdate(Path.Combine(fx.Dir, "missing.bin"), bw));
            }
            finally
            {
                RS232.OnClientError += fx.OnError;
            }
            // Failure shows as a false result together with a cancellation request left on the
            // worker.
            Assert.True(bw.CancellationPending);
        }

        [Fact]
        public void A_second_RS232_leaves_the_reply_of_the_first_alone()
        {
            fx.Use("writes");
            // Both scenarios are prepared; the last Use decides what Rs talks to, while the second
            // RS232 opens the writes port directly.
            fx.Use("device");
            var second = new RS232();
            second.OpenPort(Path.Combine(fx.Dir, "writes"));
            try
            {
                Assert.Contains("MA5*GW120*1*0*0*2*0*30*0", ReadEva50());
                // first keeps the list object Rs produced, and its count must stay the same when
                // the second instance gets its own reply.
                List<byte> first = fx.LastList;
                int count = first.Count;
                second.Poll(4, true);
                Assert.Equal(ACK, fx.LastList);
                Assert.Equal(count, first.Count);
            }
            finally
            {
                second.ClosePort();
            }
        }

        [Fact]
        public void Late_reply_after_NoContact_does_not_end_the_next_poll()
        {
            // Here the reply arrives after the read has already ended with NoContact; the loop
            // waits up to 100 × 50 ms = 5 s for that late reply to be reported as OK.
            fx.Use("late");
            Rs.ReadFromDevice(Command_EVA50, 999999);
            Assert.Equal(State.NoContact, fx.LastState);
            for (int i = 0; i < 100 && fx.LastState != State.OK; i++)
                System.Threading.Thread.Sleep(50);
            Assert.Equal(State.OK, fx.LastState);
            // The next poll must still end with its own ACK and not with the leftover late reply.
            Rs.Poll(4, true);
            Assert.Equal(ACK, fx.LastList);
        }

        [Fact]
        public void Reply_with_wrong_checksum_gives_CheckSumFailure()
        {
            fx.Use("bad");
            Rs.ReadFromDevice(Command_EVA50, 999999);
            Assert.Equal(State.CheckSumFailure, fx.LastState);
        }

        [Fact]
        public void Silent_device_gives_NoContact()
        {
            fx.Use("silent");
            Rs.ReadFromDevice(Command_EVA50, 999999);
            Assert.Equal(State.NoContact, fx.LastState);
        }
    }
}
