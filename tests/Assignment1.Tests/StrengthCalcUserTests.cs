/*
 * Checks StrengthCalcUser's oneRepMax to two decimals. A lift of 100 at 1, 5 and 25 reps should
 * give 100, 112.36 and 181.82, while 0 and 32 reps should give 0.
 */
using Xunit;

namespace Assignment1.Tests
{
    public class StrengthCalcUserTests
    {
        [Theory]
        [InlineData(100, 5, 112.36)]
        [InlineData(100, 1, 100.0)]
        [InlineData(100, 25, 181.82)]
        [InlineData(100, 0, 0.0)]
        [InlineData(100, 32, 0.0)]
        public void CalculateOneRepMaxDividesTheLiftByThePercentageForTheReps(int lift, int reps, double expected)
        {
            var user = new StrengthCalcUser("male", 30, 80, "kg", "bench", lift, "kg", reps);

            Assert.Equal(expected, user.oneRepMax, 2);
        }
    }
}
