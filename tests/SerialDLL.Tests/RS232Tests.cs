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
        static readonly byte[] Command_EVA55 = { 0x2, 0x2, 0x0, 0x0, 0x0, 0x20, 0x37, 0x0, 0x59, 0x3 };
        static readonly byte[] Command_EVA99 = { 0x2, 0x2, 0x0, 0x0, 0x0, 0x20, 0x63, 0x0, 0x85, 0x3 };
        static readonly byte[] Command_ENQ = { 5 };
        static readonly byte[] Command_Transactions_All = { 0x2, 0x8, 0x0, 0x0, 0x0, 0x40, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x1, 0x49, 0x3 };
        static readonly byte[] ACK = { 0x06 };

        private readonly DeviceFixture fx;
        private RS232 Rs => fx.Rs;

        public RS232Tests(DeviceFixture fx) { this.fx = fx; }

        /// <summary>Reads an EVA list like the readers do: framed read, then one more FitArrayToRelevantInformation.</summary>
        private string[] ReadEva(int eva)
        {
            Rs.ReadFromDevice(eva == 50 ? Command_EVA50 : eva == 55 ? Command_EVA55 : Command_EVA99, 999999);
            Assert.Equal(State.OK, fx.LastState);
            string text = Encoding.UTF8.GetString(Rs.FitArrayToRelevantInformation(fx.LastList).ToArray());
            return text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>Writes EVA text like the writers do; poll, write and poll are each answered with ACK.</summary>
        private void WriteEva(string text)
        {
            int before = fx.Replies.Count;
            Rs.WriteToDevice(Rs.GetWriteToVC_Command(JobType.Write_EVA, text).ToArray(), 1);
            var replies = fx.Replies.Skip(before).ToList();
            Assert.Equal(3, replies.Count);
            Assert.All(replies, r => { Assert.Equal(State.OK, r.State); Assert.Equal(ACK, r.Bytes); });
        }

        [Fact]
        public void Poll_then_version_then_ENQ_gives_the_36_byte_info()
        {
            fx.Use("device");
            Rs.Poll(4, true);
            Assert.Equal(ACK, fx.LastList);
            Rs.ReadFromDevice(Command_Version, 1);
            Assert.Equal(State.OK, fx.LastState);
            Assert.Equal(ACK, fx.LastList);

            Rs.ReadFromDevice(Command_ENQ, 36);
            Assert.Equal(State.OK, fx.LastState);
            Assert.Equal(36, fx.LastList.Count);
            byte[] info = Rs.FitArrayToRelevantInformation(fx.LastList).ToArray();
            Assert.Equal(28, info.Length);
            Assert.Equal("2140", Encoding.ASCII.GetString(info, 0, 4));
            Assert.Equal("VC004711", Encoding.ASCII.GetString(info, 20, 8));

            Rs.Poll(100, true);
            Assert.Equal(ACK, fx.LastList);
        }

        [Theory]
        [InlineData(50, "MA5*GW120*1*0*0*2*0*30*0")]
        [InlineData(55, "PA55*10*0*110*100*120*0*0*0")]
        [InlineData(99, "MA5*NET*IP*0*192.168.1.50*255.255.255.0*192.168.1.1*192.168.1.1")]
        public void ReadFromDevice_gives_the_EVA_text(int eva, string line)
        {
            fx.Use("device");
            Assert.Contains(line, ReadEva(eva));
        }

        [Fact]
        public void WriteToDevice_replaces_lines_by_key()
        {
            fx.Use("writes");
            WriteEva("MA5*GW2*1500\r\nMA5*GW112*0*2*7\nMA5*IO*I2*3*0*0*0*0*0*0**\r\nMA5*NET*MODE*2\r\n");

            string[] eva50 = ReadEva(50);
            Assert.Single(eva50, l => l.StartsWith("MA5*GW2*"));
            Assert.Contains("MA5*GW2*1500", eva50);
            Assert.Contains("MA5*GW1*00000000000000000000000000110000", eva50);
            Assert.Contains("MA5*GW112*0*2*7", eva50);
            Assert.Contains("MA5*GW112*1*0*0", eva50);
            Assert.Contains("MA5*IO*I2*3*0*0*0*0*0*0", eva50);
            Assert.DoesNotContain(eva50, l => l.StartsWith("MA5*NET"));
            Assert.Contains("MA5*NET*MODE*2", ReadEva(99));
        }

        [Fact]
        public void WriteToDevice_sets_prices_and_deletes_the_price_list()
        {
            fx.Use("writes");
            WriteEva("PC1*1*12*160*\r\nPC1*3*12*175*\r\n");
            Assert.Contains("PA55*12*0*160*140*175*0*0*0", ReadEva(55));

            WriteEva("MA5*XDEL******1");
            Assert.Empty(ReadEva(55));
        }

        [Fact]
        public void ReadFromDevice_gives_the_transactions()
        {
            fx.Use("device");
            Rs.ReadFromDevice(Command_Transactions_All, 999999);
            Assert.Equal(State.OK, fx.LastState);
            Assert.StartsWith("TR*1*10*110*1\r\n", Encoding.UTF8.GetString(fx.LastList.ToArray()));
        }

        [Fact]
        public void FirmWareUpdate_sends_the_image_and_reports_progress()
        {
            fx.Use("device");
            byte[] image = new byte[300000];
            new Random(7).NextBytes(image);
            string file = Path.Combine(fx.Dir, "image.bin");
            File.WriteAllBytes(file, image);
            var bw = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            var progress = new List<int>();
            bw.ProgressChanged += (s, e) => progress.Add(e.ProgressPercentage);

            Assert.True(Rs.FirmWareUpdate(file, bw));
            Assert.False(bw.CancellationPending);
            Assert.Equal(new[] { 0, 0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100 }, progress);
            Assert.Equal(image, File.ReadAllBytes(fx.FirmwareOut));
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

    public class FrameLayoutTests
    {
        [Fact]
        public void GetWriteToVC_Command_builds_the_documented_frame()
        {
            Assert.Equal(new byte[] { 0x02, 0x01, 0x00, 0x00, 0x00, 0x21, 0x41, 0x63, 0x03 },
                new RS232().GetWriteToVC_Command(JobType.Write_EVA, new byte[] { 0x41 }));
        }
    }
}
