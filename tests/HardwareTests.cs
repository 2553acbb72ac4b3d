using AS.Hardware;
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static AS.Hardware.MAgreement_AS203;

namespace AS.Tests
{
    /// <summary>The instrument, played by the device stand-in, as the program connects to it at its start.</summary>
    [Collection("app")]
    public class HardwareTests
    {
        // what a hand does to the instrument (the stand-in's own controls)
        [DllImport("MAgreement_232.dll")] private static extern void Stub_Usb_Plug(int plugged);
        [DllImport("MAgreement_232.dll")] private static extern int Stub_Module_Online(string nickname, int online);
        [DllImport("MAgreement_232.dll")] private static extern void Stub_Door_Open(int open);

        private readonly AppFixture app;

        public HardwareTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// State of one module, looked up by the id the bridge gives its type.
        /// </summary>
        private static _Base_Module_Data.AS203_Hand_TD_Stat Module(HardwareType type)
        {
            return AS203_HandWare[Bridge.GetHardwareId(type)].TD;
        }

        [Fact]
        public void StartConnectsSelfChecksAndBootsTheInstrument()
        {
            // The fixture already waited for the boot, so these waits from index 0 find the
            // startup messages.
            Assert.True(Bridge.Instance.isConnected);
            app.WaitFor(Notify.CODE_HARDWARE_SELF_CHECK_COMPLETE);
            var update = app.WaitFor(App.CODE_HARDWARE_UPDATE);
            var hardware = update["data"]["hardware"].ToList();
            Assert.Contains(hardware, h => (string)h["Name"] == "FZB1" && (bool)h["IsOnline"] && (bool)h["SelfChecked"]);
            Assert.Equal((int)update["data"]["online_count"], (int)update["data"]["self_checked_count"]);
            // Every watched module must be online and self-checked.
            Assert.Equal(Bridge.Instance.watchHardwareList.Count, (int)update["data"]["online_count"]);
            Assert.Equal("硬件初始化完成", (string)app.WaitFor(Notify.CODE_HARDWARE_BOOT_COMPLETE)["message"]);
            Assert.Equal(0, Bridge.Instance.GetX1Location());
        }

        [Fact]
        public void DoorStateFollowsTheDoor()
        {
            Stub_Door_Open(1);
            // Read straight after the switch, with no wait.
            Assert.Equal(1, Bridge.Instance.FzbDoorStat());
            Assert.True(Bridge.Instance.isOpenDoor);
            Stub_Door_Open(0);
            Assert.Equal(0, Bridge.Instance.FzbDoorStat());
            Assert.False(Bridge.Instance.isOpenDoor);
        }

        [Fact]
        public void UvLightFollowsItsSwitchAndGoesOffWhileTheDoorIsOpen()
        {
            Assert.Equal(1, Bridge.Instance.OpenUvLight(10));
            Assert.True(Bridge.Instance.isOpenUvLight);
            Assert.Equal(1, Module(HardwareType.JJB).m_JJB_Data.m_Zwd1_st);

            Stub_Door_Open(1);
            // Opening the door turns the light off within 5 s; closing it turns it back on while
            // the switch stays on.
            Assert.True(SpinWait.SpinUntil(() => Module(HardwareType.JJB).m_JJB_Data.m_Zwd1_st == 0, 5000));
            Stub_Door_Open(0);
            Assert.True(SpinWait.SpinUntil(() => Module(HardwareType.JJB).m_JJB_Data.m_Zwd1_st == 1, 5000));

            Assert.Equal(1, Bridge.Instance.CloseUvLight());
            Assert.False(Bridge.Instance.isOpenUvLight);
            Assert.Equal(0, Module(HardwareType.JJB).m_JJB_Data.m_Zwd1_st);
        }

        [Fact]
        public void LightsFollowTheirSwitches()
        {
            Assert.Equal(1, Bridge.Instance.LightStatus(Bridge.LightColor.Green));
            Assert.Equal((int)Bridge.LightColor.Green, Module(HardwareType.JJB).m_JJB_Data.m_3den3_st);
            Assert.Equal(1, Bridge.Instance.SetLamp(1));
            Assert.Equal(1, Bridge.Instance.SetLamp(0));
        }

        [Fact]
        public void HardwareErrorReachesTheClientParsed()
        {
            int y1 = Bridge.GetHardwareId(HardwareType.Y1);
            int from = app.Mark();
            // Set before the move and cleared in finally, so later moves of Y1 work again.
            AS203_Main_Module_Funtion.Set_Simulation_Error_Nub1(y1, 64);
            try
            {
                Assert.Equal(-1, Bridge.Instance.MoveY1(100));
                // Filtered by module and code, since other errors may already be in the list.
                var error = app.WaitFor(Notify.CODE_HARDWARE_ERROR_NOTIFY, from, m => (string)m["data"]["Hardware"] == "Y1" && (int)m["data"]["ErrorCode"] == -1);
                Assert.Equal(64UL, (ulong)error["data"]["HardErrorCode"]);
                Assert.Contains("E114", (string)error["data"]["descZh"]);
                // A failed move leaves Y1 where it was; after clearing, MoveY1(100) reads back as
                // location 10.
                Assert.Equal(0, Bridge.Instance.GetY1Location());
            }
            finally
            {
                AS203_Main_Module_Funtion.Set_Simulation_Error_Nub1(y1, 0);
            }
            Assert.Equal(1, Bridge.Instance.MoveY1(100));
            Assert.Equal(10, Bridge.Instance.GetY1Location());
        }

        [Fact]
        public void UsbLossAndAModuleOfflineAtSelfCheck()
        {
            int from = app.Mark();
            Stub_Usb_Plug(0);
            app.WaitFor(Notify.CODE_HARDWARE_USB_ERROR, from);
            Assert.True(SpinWait.SpinUntil(() => !Bridge.Instance.isConnected, 5000));
            // While disconnected, bridge calls answer -65535.
            Assert.Equal(-65535, Bridge.Instance.SetLamp(1));

            Stub_Usb_Plug(1);
            // Y2 is set offline before the reconnect, so its self-check reports it and the boot
            // fails.
            Stub_Module_Online("Y2", 0);
            from = app.Mark();
            Bridge.Instance.Reconnect();
            var update = app.WaitFor(App.CODE_HARDWARE_UPDATE, from);
            Assert.Contains(update["data"]["hardware"], h => (string)h["Name"] == "Y2" && !(bool)h["IsOnline"]);
            Assert.Contains("Y2", (string)app.WaitFor(Notify.CODE_HARDWARE_BOOT_FAILED, from)["message"]);
            // the failed boot stops the heartbeat, which then drops the connection
            Assert.True(SpinWait.SpinUntil(() => !Bridge.Instance.isConnected, 10000));
            Thread.Sleep(1000);

            // Y2 comes back online so later tests find the instrument booted.
            Stub_Module_Online("Y2", 1);
            from = app.Mark();
            Bridge.Instance.Reconnect();
            app.WaitFor(Notify.CODE_HARDWARE_BOOT_COMPLETE, from);
            Assert.True(Bridge.Instance.isConnected);
            // A successful boot opens a box; left open, it would be taken by the next
            // CloseMessageBox.
            Assert.Equal("初始化完成", AppFixture.CloseMessageBox());
        }

    }
}
