/*
 * Checks how measured body values are graded and described. clsTestData.TestResultLever turns one
 * value for a customer built by Man into a level. clsTestResult.TestResult turns a filled
 * TestItemValue into three texts, the second of them a '|'-separated plan. The key test shows that
 * refused keys get -1 or zero-filled arrays back instead of an exception.
 */
using System;
using System.Linq;
using BodyTest;
using Xunit;

namespace Tests
{
    public class EvaluationTests
    {
        /// <summary>
        /// Height is fixed at 170, so each case differs only in man type, sex, age and weight; the
        /// weight is also passed to the call on its own.
        /// </summary>
        static BaseCustom Man(int manType, int sex, int age, decimal weight)
        {
            return new BaseCustom() { ManType = manType, Sex = sex, Age = age, Height = 170m, Weight = weight };
        }

        [Fact]
        public void LevelsComeFromTheStandardTable()
        {
            // The same BMI of 24.5 rates 10 for man type 1 and 9 for man type 2, so the man type
            // picks the bounds.
            Assert.Equal(10, clsTestData.TestResultLever(Man(1, 0, 30, 70m), TestItemType.BMI, 70m, 24.5m));
            Assert.Equal(9, clsTestData.TestResultLever(Man(2, 0, 30, 70m), TestItemType.BMI, 70m, 24.5m));
            // A TBF of 20 drops from 9 to 8 at age 45 or for sex 1, so age and sex both move the
            // bounds.
            Assert.Equal(9, clsTestData.TestResultLever(Man(1, 0, 25, 70m), TestItemType.TBF, 70m, 20m));
            Assert.Equal(8, clsTestData.TestResultLever(Man(1, 0, 45, 70m), TestItemType.TBF, 70m, 20m));
            Assert.Equal(8, clsTestData.TestResultLever(Man(1, 1, 25, 70m), TestItemType.TBF, 70m, 20m));
            Assert.Equal(11, clsTestData.TestResultLever(Man(1, 0, 30, 55m), TestItemType.BMC, 55m, 3.0m));
            // BMC bounds move with weight: 2.7 rates 7 at 70 kg but 6 at 80 kg.
            Assert.Equal(7, clsTestData.TestResultLever(Man(1, 0, 30, 70m), TestItemType.BMC, 70m, 2.7m));
            Assert.Equal(6, clsTestData.TestResultLever(Man(1, 0, 30, 80m), TestItemType.BMC, 80m, 2.7m));
            // A negative value lies in no range and gives -1.
            Assert.Equal(-1, clsTestData.TestResultLever(Man(1, 0, 30, 70m), TestItemType.BMI, 70m, -5m));
        }

        [Fact]
        public void TheKeyCheckRefusesCallersKeys()
        {
            BaseCustom c = Man(1, 0, 30, 70m);
            // Neither clsTestResult.Keys nor twenty copies of one string pass the key check.
            Assert.Equal(-1, clsTestData.TestResultLever(c, TestItemType.BMI, 70m, 22m, clsTestResult.Keys));
            Assert.Equal(-1, clsTestData.TestResultLever(c, TestItemType.BMI, 70m, 22m, Enumerable.Repeat((object)"KEY", 20).ToArray()));
            // Refused calls return zero-filled arrays, one of four and one of 7 by 4.
            Assert.Equal(new decimal[4], clsTestData.GetDataMaxAndMin(TestItemType.TBF, c, 70m, clsTestResult.Keys));
            Assert.Equal(new decimal[7, 4], clsTestData.GetStdValuePair(c, 70m, new object[] { "x" }));
        }

        static TestItemValue Value(int sex, double weight, double height)
        {
            return new TestItemValue() { FSex = sex, FAge = 30, FWeight = weight, FHeight = height, FBMI = 22, FTBF = 20, FTBW = 55, FVFI = 10, FBMR = 1500, FBMC = 2.5, FSM = 40 };
        }

        [Fact]
        public void TestResultGivesTheThreeTexts()
        {
            string[] male = clsTestResult.TestResult(Value(0, 70, 175));
            Assert.NotEqual("", male[0]);
            string[] plan = male[1].Split('|');
            // The second field is the weight minus the first field: 70 - 73.5 = -3.5 here and 60 -
            // 51.7 = 8.3 for the woman below. Its sign picks the Add or the Reduce line.
            Assert.Equal(new[] { "73.5", "-3.5", "3.7", "-4.3", "1696" }, new[] { plan[0], plan[1], plan[2], plan[3], plan[4] });
            Assert.Contains("①Add weight by {1}{4}", plan[5]);
            // An FVFI of 10 adds the visceral-fat text; at 3, below, the text is left out.
            Assert.Contains("visceral fat level is high", male[2]);
            Assert.Contains("male’s ideal value 4", male[2]);

            TestItemValue f = Value(1, 60, 165);
            f.FVFI = 3;
            string[] female = clsTestResult.TestResult(f);
            plan = female[1].Split('|');
            Assert.Equal("51.7", plan[0]);
            Assert.Equal("8.3", plan[1]);
            Assert.Equal("1370", plan[4]);
            Assert.Contains("①Reduce weight by {1}{4}", plan[5]);
            Assert.DoesNotContain("visceral", female[2]);
            Assert.NotEqual("", female[0]);

            // Sex 2 is neither 0 nor 1 and makes TestResult throw.
            Assert.Throws<Exception>(() => clsTestResult.TestResult(Value(2, 70, 175)));
        }
    }
}
