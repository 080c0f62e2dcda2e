/*
 * Checks CcdState's count by writing one device per line to setupapi-devices.txt beside the test
 * binaries and then counting. Each line holds a class constant, a presence word and
 * semicolon-separated hardware IDs, and only present Image lines with USB IDs are expected to
 * count.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace CamController.Tests
{
    /// <summary>
    /// Counts cameras through CcdState over the devices that the Setup API stand-in reads from its file.
    /// </summary>
    public class CcdStateTests
    {
        const string Image = "6bdd1fc6-810f-11d0-bec7-08002be2092f";
        const string Net = "4d36e972-e325-11ce-bfc1-08002be10318";

        private static int CountWith(params string[] devices)
        {
            // The file is overwritten on every call, so each test sees only its own devices.
            File.WriteAllLines(Path.Combine(AppContext.BaseDirectory, "setupapi-devices.txt"), devices);
            return new CcdState().GetCcdDeviceCount();
        }

        [Fact]
        public void CountsThePresentUsbImagingDevices()
        {
            // The Net, absent and PCI lines are expected to be left out, which leaves 2.
            Assert.Equal(2, CountWith(
                Image + @" present USB\VID_046D&PID_0825&MI_00;USB\VID_046D&PID_0825",
                Net + @" present USB\VID_0BDA&PID_8153",
                Image + @" absent USB\VID_045E&PID_0779",
                Image + @" present PCI\VEN_8086&DEV_9D32",
                Image + @" present USB\VID_0C45&PID_6366"));
        }

        [Fact]
        public void CountsADeviceWhoseHardwareIdsOutgrowTheFirstBuffer()
        {
            // These IDs take 594 bytes in UTF-16, more than the 512 that the first call offers.
            string ids = string.Join(";", Enumerable.Repeat(@"USB\VID_046D&PID_0825&REV_0012&MI_00", 8));
            Assert.Equal(2, CountWith(Image + " present " + ids, Image + @" present USB\VID_0C45&PID_6366"));
        }

        [Fact]
        public void CountsNoneWithoutAPresentUsbImagingDevice()
        {
            // Each line fails one condition: not present, not USB, or not the Image class.
            Assert.Equal(0, CountWith(
                Image + @" absent USB\VID_046D&PID_0825",
                Image + @" present PCI\VEN_8086&DEV_9D32",
                Net + @" present USB\VID_0BDA&PID_8153"));
        }
    }
}
