/*
 * Checks startup. The fixture's default constructor runs the console verification, and the tests
 * read the result from Programme.verify and from the form's fields. A verified console gets
 * contextMenuStrip4, its caller record and its device tree. A refused one gets contextMenuStrip3,
 * a notice dialog and empty lists.
 */
using System.Windows.Forms;
using Xunit;

namespace MelvoTec.Tests
{
    public class StartTests
    {
        [Fact]
        public void VerifiesTheRegisteredConsoleAndListsItsDevices()
        {
            using (Console c = new Console())
            {
                Assert.Equal(0, Programme.verify);
                // PlayerSession holds the caller row found during verification.
                CallerRec rec = (CallerRec)c.Get("PlayerSession");
                Assert.Equal("一号呼叫台", rec.Name);
                Assert.Equal("239.255.0.1", rec.Remark);
                Assert.Equal(5000, rec.SessionID);
                Assert.Same(c.Ctl<ContextMenuStrip>("contextMenuStrip4"), c.Form.ContextMenuStrip);

                TreeNodeCollection devs = c.Ctl<BrowseSessionDevs>("PlayerDevList").Nodes;
                Assert.Equal(new[] { "一楼大厅", "二楼走廊", "操场" }, new[] { devs[0].Text, devs[1].Text, devs[2].Text });
                Assert.Equal(3, devs.Count);
                // The first device node uses image index 2.
                Assert.Equal(2, devs[0].ImageIndex);
            }
        }

        [Theory]
        [InlineData("CallerID", "99", 2)]
        [InlineData("ServerPort", "1", 1)]
        public void RefusesAnUnknownConsoleOrAnUnreachableServer(string key, string value, int verify)
        {
            // The current value is saved before it is overridden, so the finally block can put it
            // back even when an assertion fails.
            string saved = Programme.Setting(key);
            Console.SaveSetting(key, value);
            try
            {
                // The form appears only at the Show call below, after the OnDialog callback is in
                // place, so the refusal dialog is caught and closed.
                using (Console c = new Console(false))
                {
                    bool told = false;
                    Console.OnDialog(f => { told = true; f.Close(); });
                    c.Show();
                    // An unknown CallerID gives a verify value of 2, and an unreachable port gives
                    // 1.
                    Assert.Equal(verify, Programme.verify);
                    Assert.True(told);
                    Assert.Same(c.Ctl<ContextMenuStrip>("contextMenuStrip3"), c.Form.ContextMenuStrip);
                    Assert.Empty(c.Ctl<ListView>("playList").Items);
                    Assert.Empty(c.Ctl<BrowseSessionDevs>("PlayerDevList").Nodes);
                }
            }
            finally
            {
                Console.SaveSetting(key, saved);
            }
            // After the setting is restored, a fresh Verify must succeed again, which confirms the
            // override did not stay in the stored settings.
            Assert.Equal(0, Programme.Verify());
        }

        [Fact]
        public void HeartbeatWritesTheConsoleRow()
        {
            using (Console c = new Console())
            {
                c.Call("timer_refreshTime_Tick", null, null);
                // The as DateTime? cast gives null for DBNull or any value that is not a date, so
                // the assertion fails unless the tick wrote a timestamp.
                Assert.NotNull(Console.Sql("SELECT AliveTime FROM caller WHERE CallerID = 1") as System.DateTime?);
            }
        }
    }
}
