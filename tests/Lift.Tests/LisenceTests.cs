/*
 * Tests the trial-day count in ClsSoftLisence. Each test gets its own TrialFile path in the temp
 * folder and resets Reminded, and the file is deleted afterwards.
 */
using System;
using System.IO;
using Xunit;

namespace Lift.Tests
{
    public class LisenceTests : IDisposable
    {
        public LisenceTests()
        {
            ClsSoftLisence.TrialFile = Path.Combine(Path.GetTempPath(), "lift_trial_" + Guid.NewGuid().ToString("N"));
            ClsSoftLisence.Reminded = false;
        }

        public void Dispose()
        {
            File.Delete(ClsSoftLisence.TrialFile);
        }

        static void Trial(double firstDaysAgo, double lastDaysAgo)
        {
            DateTime now = DateTime.UtcNow;
            // The file holds two UTC tick values joined by a comma: the first start and the last
            // run.
            File.WriteAllText(ClsSoftLisence.TrialFile, now.AddDays(-firstDaysAgo).Ticks + "," + now.AddDays(-lastDaysAgo).Ticks);
        }

        [Fact]
        public void FirstStart_RemindsThenCountsDaysLeft()
        {
            Assert.False(ClsSoftLisence.CheckKeyDog());
            // With no trial file, the first call returns -1 and the second returns 30. A start
            // 10.5 days back gives 20.
            Assert.Equal(-1, ClsSoftLisence.CheckRemainDays());
            Assert.Equal(30, ClsSoftLisence.CheckRemainDays());
            Trial(10.5, 0);
            Assert.Equal(20, ClsSoftLisence.CheckRemainDays());
        }

        [Fact]
        public void TrialOver_WithoutDongle_IsZero()
        {
            Trial(31, 0.1);
            Assert.Equal(0, ClsSoftLisence.CheckRemainDays());
        }

        [Fact]
        public void ClockTurnedBack_IsMinusTwo()
        {
            // A last run one day in the future returns -2.
            Trial(3, -1);
            Assert.Equal(-2, ClsSoftLisence.CheckRemainDays());
        }
    }
}
