/*
 * Holds a lifter's posted inputs and derives an estimated one-rep max from lift and reps once, at
 * construction. stars starts at zero and is raised by the pages' FormatStandard.
 */
using System;

namespace Assignment1
{
    public class StrengthCalcUser
    {
        public string gender { get; set; }
        public int age { get; set; }
        public int bodyweight { get; set; }
        public string BWUnit { get; set; } // kg or lb
        public string exercise { get; set; } // deadlift, squat, or bench
        public int lift { get; set; }
        public string liftUnit { get; set; }
        public int reps { get; set; }
        public double oneRepMax { get; set; }
        public int stars { get; set; }

        public StrengthCalcUser(string gender, int age, int bodyweight, string BWUnit, string exercise,
                                int lift, string liftUnit, int reps)
        {
            this.gender = gender;
            this.age = age;
            this.bodyweight = bodyweight;
            this.BWUnit = BWUnit;
            this.exercise = exercise;
            this.lift = lift;
            this.liftUnit = liftUnit;
            this.reps = reps;
            this.oneRepMax = CalculateOneRepMax(this);
            this.stars = 0;
        }

        /// <summary>
        /// Leaves every property at its default, so oneRepMax stays 0 unless it is set.
        /// </summary>
        public StrengthCalcUser()
        {
        }

        public double CalculateOneRepMax(StrengthCalcUser user)
        {
            int[] percentage = new int[32] { 0, 100, 97, 94, 92, 89, 86, 83, 81, 78, 75, 73, 71, 70,
                68, 67, 65, 64, 63, 61, 60, 59, 58, 57, 56, 55, 55, 54, 53, 52, 51, 50 };
            // Reps below 1 or above 31 have no table entry, so they give 0.
            if (user.reps < 1 || user.reps >= percentage.Length)
            {
                return 0;
            }

            // Divides the lift by the percentage for that rep count; for example, lift 100 at 5
            // reps gives 100 × (1/89) × 100 ≈ 112.36.
            return user.lift * Math.Pow(percentage[user.reps], -1) * 100.0;
        }
    }

}
