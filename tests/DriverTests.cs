using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using AnalyzerStandIn;
using Driver;
using Xunit;

namespace Tests
{
    public class DriverTests : IDisposable
    {
        /// <summary>
        /// Filled from driver callbacks that can run on other threads, so every access takes the
        /// lock, and Events hands out a copy so assertions never iterate the live list.
        /// </summary>
        readonly List<string> events = new List<string>();
        Analyzer analyzer;

        static Readings Sample()
        {
            Readings r = new Readings() { Weight = 72.5m, TBF = 18.2m, TBW = 55.1m, SM = 32.4m, VFI = 6.5m, BMI = 23.7m, BMR = 1650m, BMC = 2.9m,
                Score = 81.3m, BodyAge = 33m, BalanceUp = 1.25m, BalanceDown = 0.5m, BalanceTotal = 2.75m };
            // OtherValues 100 to 129 give a 30-value sequence whose padded form is checked in the
            // new-analyzer test.
            for (int i = 0; i < 30; i++) r.OtherValues[i] = 100 + i;
            return r;
        }

        void Record(string e)
        {
            lock (events) events.Add(e);
        }

        List<string> Events()
        {
            lock (events) return events.ToList();
        }

        void WaitFor(string e)
        {
            // Polls up to 100 times at 50 ms, about five seconds, then asserts, so a missing event
            // fails with the events actually seen.
            for (int i = 0; i < 100 && !Events().Contains(e); i++) Thread.Sleep(50);
            Assert.Contains(e, Events());
        }

        void WaitAnswered(int count)
        {
            for (int i = 0; i < 100 && analyzer.Answered.Count < count; i++) Thread.Sleep(50);
            // The extra 50 ms lets events raised with the last answer be recorded before the test
            // asserts; this method never fails itself if the count is not reached.
            Thread.Sleep(50);
        }

        void Connect(Readings readings)
        {
            // Clearing first keeps handlers from an earlier test from being added a second time.
            ACEDriver.ClearEven();
            ACEDriver.SetText += e => Record(e.strcontrol + "=" + e.strtext);
            ACEDriver.ShowMessageForm += e => Record("ShowMessageForm");
            ACEDriver.CloseMessageForm += e => Record("CloseMessageForm");
            ACEDriver.SaveData += e => Record("SaveData");
            ACEDriver.ShowInfo += e => Record("ShowInfo:" + e.strtext + ":" + e.strcontrol);
            ACEDriver.FSetLogoForm = c => Record("Logo:" + c);
            analyzer = Analyzer.Attach(readings);
            ACEDriver.StartCheck();
            WaitFor("Logo:True");
            Assert.True(ACEDriver.Connection);
        }

        public void Dispose()
        {
            if (ACE_Driver_BTooth._BToolSlaveStatus != BToolSlaveStatus.AllNotInitialized) analyzer.Detach();
            ACEDriver.ClearEven();
        }

        bool Start(int user)
        {
            bool started;
            // Only the user number varies: sex 0, type 1, age 30, height 175, a fixed birthday and
            // an empty ID card are always passed, and started reports whether the driver accepted
            // the start.
            ACEDriver.StartTest(user, 0, 1, 30, 175, new DateTime(1990, 1, 1), "", out started);
            return started;
        }

        void AssertValues(Readings r)
        {
            Dictionary<string, decimal> expected = new Dictionary<string, decimal>() { { "txtFWeight", r.Weight }, { "txtFTestData1", r.BMI },
                { "txtFTestData2", r.TBF }, { "txtFTestData3", r.TBW }, { "txtFTestData4", r.VFI }, { "txtFTestData5", r.BMR }, { "txtFTestData6", r.BMC },
                { "txtFTestData7", r.SM }, { "txtZHPFG", r.Score }, { "txtBodyAge", r.BodyAge }, { "txtFTestData8", r.BalanceUp },
                { "txtFTestData9", r.BalanceDown }, { "txtFTestData10", r.BalanceTotal } };
            foreach (KeyValuePair<string, decimal> v in expected)
            {
                // Single requires each control to be set exactly once; the text after "control="
                // is parsed in the current culture before being compared with the reading.
                string text = Events().Single(e => e.StartsWith(v.Key + "=")).Substring(v.Key.Length + 1);
                Assert.Equal(v.Value, decimal.Parse(text, System.Globalization.CultureInfo.CurrentCulture));
            }
        }

        [Fact]
        public void CheckAndRemovalDuringATest()
        {
            Connect(Sample());
            // With WaitForSubmit set, the test stops at EnSubmit. Detaching there must close the
            // message form without raising SaveData, and the next start must fail with an
            // Equipment connection error message.
            analyzer.WaitForSubmit = true;
            Assert.True(Start(9));
            WaitFor("ShowInfo::EnSubmit");
            analyzer.Detach();
            WaitFor("Logo:False");
            Assert.Contains("CloseMessageForm", Events());
            Assert.DoesNotContain("SaveData", Events());
            Assert.False(Start(9));
            Assert.Contains(Events(), e => e.StartsWith("ShowInfo:Equipment connection error") && e.EndsWith(":Message"));
        }

        [Fact]
        public void GuestTestOnAnOldAnalyzer()
        {
            Readings r = Sample();
            Connect(r);
            // On the old protocol, user 9 runs as a guest. The message form opens before test
            // number 1 is shown and closes before SaveData, no txtOtherValue is set, and a second
            // start raises the number to 2.
            ACEDriver.VersionType = "OLD";
            Assert.True(Start(9));
            WaitFor("SaveData");
            List<string> ev = Events();
            Assert.True(ev.IndexOf("ShowMessageForm") < ev.IndexOf("txtTestNO=1"));
            Assert.True(ev.IndexOf("CloseMessageForm") < ev.IndexOf("SaveData"));
            AssertValues(r);
            Assert.DoesNotContain(ev, e => e.StartsWith("txtOtherValue"));
            lock (events) events.Clear();
            Assert.True(Start(9));
            WaitFor("SaveData");
            Assert.Contains("txtTestNO=2", Events());
        }

        [Fact]
        public void SlotUserTestOnANewAnalyzer()
        {
            Readings r = Sample();
            Connect(r);
            analyzer.VersionType = "NEW";
            ACEDriver.VersionType = "NEW";
            // On the new protocol, slot 3 without user info ends once the message form closes,
            // with no SaveData and answers 0x03 then 0x11; after SetUserInfo fills the slot, the
            // same start saves data.
            Assert.True(Start(3));
            WaitFor("CloseMessageForm");
            Thread.Sleep(200);
            Assert.DoesNotContain("SaveData", Events());
            Assert.Equal(new byte[] { 0x03, 0x11 }, analyzer.Answered.ToArray());

            ACEDriver.SetUserInfo(3, 0, 30, 175, 1);
            WaitFor("ShowInfo:SUCCESS:SetUserInfo");
            lock (events) events.Clear();
            Assert.True(Start(3));
            WaitFor("SaveData");
            AssertValues(r);
            // The 30 other values are each padded to four digits and joined, so 100 to 129 gives
            // 0100, 0101 and so on up to 0129 in one string.
            Assert.Contains("txtOtherValue=" + string.Concat(r.OtherValues.Select(v => v.ToString().PadLeft(4, '0'))), Events());
            // Skip(3) drops the answers from the first start and SetUserInfo, leaving 0x03, 0x11,
            // 0x02 for the second start.
            Assert.Equal(new byte[] { 0x03, 0x11, 0x02 }, analyzer.Answered.Skip(3).ToArray());
        }

        [Fact]
        public void UserSlotsAreSetDeletedLockedAndRead()
        {
            // 未连接时开始测试：只记下原身份证号
            bool started;
            ACEDriver.StartTest(2, 1, 2, 25, 160, new DateTime(1999, 2, 3), "110105199902030021", out started);
            Assert.False(started);
            Connect(Sample());
            ACEDriver.SetUserInfo(1, 0, 30, 175, 1);
            WaitFor("ShowInfo:SUCCESS:SetUserInfo");
            ACEDriver.SetUserInfo(2, 1, 25, 160, 2);
            WaitAnswered(2);
            ACEDriver.LockUserInfo(2, 1, 25, 160, 2, new DateTime(1999, 2, 3), "ID");
            WaitFor("ShowInfo:SUCCESS:LockUserInfo");
            // The ID card remembered from the unconnected start comes first, then the one passed
            // to LockUserInfo.
            Assert.Equal(new[] { "110105199902030021", "ID" }, analyzer.LockIDCards);
            ACEDriver.DeleteUserData(1, 0, 30, 175, 1);
            WaitFor("ShowInfo:SUCCESS:DeleteUserData");
            ACEDriver.GetUserType();
            WaitFor("ShowInfo:OK:UserType");
            // MachineUserType holds one byte per slot: slot 1 was deleted and reads 0, slot 2
            // keeps type 2, and the rest stay 0.
            Assert.Equal(new byte[] { 0, 2, 0, 0, 0, 0, 0, 0 }, ACEDriver.MachineUserType);
            // Slot 9 lies past the eight slots, so setting it is expected to report FAIL.
            ACEDriver.SetUserInfo(9, 0, 30, 175, 1);
            WaitFor("ShowInfo:FAIL:SetUserInfo");
        }

        [Fact]
        public void MachineDateIsReadBackAndNotSentAgain()
        {
            Connect(Sample());
            DateTime when = new DateTime(2026, 12, 11, 8, 30, 0);
            ACEDriver.SetMachineDate(when);
            WaitAnswered(2);
            Assert.Equal(new byte[] { 0x23, 0x13 }, analyzer.Answered.ToArray());
            // The analyzer keeps the year modulo 100, then month, day, hour and minute, with no
            // seconds.
            Assert.Equal(new byte[] { 26, 12, 11, 8, 30 }, analyzer.StoredDate);
        }

        [Fact]
        public void UploadAddressNumberRestartSubmitAndClear()
        {
            Connect(Sample());
            ACEDriver.SetUploadIP("127.0.0.1");
            WaitFor("ShowInfo:SUCCESS:SetIP");
            Assert.Equal("127.0.0.1", ACEDriver.UploadIP);
            Assert.Equal("127.0.0.1", analyzer.UploadIP);
            ACEDriver.GetNumber("32020101");
            ACEDriver.GetMachine();
            ACEDriver.ReStart();
            WaitAnswered(4);
            // Four answers, one per call from SetUploadIP to ReStart, are expected in this order.
            Assert.Equal(new byte[] { 0x31, 0x35, 0x15, 0x01 }, analyzer.Answered.ToArray());
            Assert.Equal("32020101", ACEDriver.CityInstitution);

            analyzer.WaitForSubmit = true;
            ACEDriver.VersionType = "OLD";
            Assert.True(Start(9));
            WaitFor("ShowInfo::EnSubmit");
            Assert.DoesNotContain("SaveData", Events());
            // SendSubmit releases the held test: only then is SaveData raised, together with
            // DisSubmit.
            ACEDriver.SendSubmit();
            WaitFor("SaveData");
            Assert.Contains("ShowInfo::DisSubmit", Events());

            // After ClearEven no handler remains, so although the analyzer keeps answering, up to
            // eight answers in all, nothing is recorded.
            ACEDriver.ClearEven();
            lock (events) events.Clear();
            ACEDriver.GetUserType();
            WaitAnswered(8);
            Assert.Empty(Events());
        }

        [Fact]
        public void ChipsetTypeAlternates()
        {
            // chipsetType_try is expected to switch, after each moreStep, between two values
            // summing to 3, such as 1 and 2.
            int first = CheckChipsetType.chipsetType_try();
            CheckChipsetType.moreStep();
            Assert.Equal(3 - first, CheckChipsetType.chipsetType_try());
            CheckChipsetType.moreStep();
            Assert.Equal(first, CheckChipsetType.chipsetType_try());
        }
    }
}
