/*
 * Entity Framework model with six row types, one per sex and lift. Each row type has a short
 * bodyweight and five nullable tier values. The StrengthStandards context exposes one DbSet per
 * table. The squat page and the controller open the context, query a set ordered by Bodyweight,
 * and load it with ToList.
 */
namespace Assignment1.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class FemaleBenchStandardKg
    {
        /// <summary>
        /// The row's bodyweight as a short; it is the column the squat page and the controller sort
        /// by.
        /// </summary>
        public short Bodyweight { get; set; }
        /// <summary>
        /// Nullable, so a tier value may be absent for a given bodyweight.
        /// </summary>
        public double? Beginner { get; set; }
        public double? Novice { get; set; }
        public double? Intermediate { get; set; }
        public double? Advanced { get; set; }
        public double? Elite { get; set; }
    }

    public partial class FemaleDeadliftStandardKg
    {
        public short Bodyweight { get; set; }
        public double? Beginner { get; set; }
        public double? Novice { get; set; }
        public double? Intermediate { get; set; }
        public double? Advanced { get; set; }
        public double? Elite { get; set; }
    }

    public partial class FemaleSquatStandardKg
    {
        public short Bodyweight { get; set; }
        public double? Beginner { get; set; }
        public double? Novice { get; set; }
        public double? Intermediate { get; set; }
        public double? Advanced { get; set; }
        public double? Elite { get; set; }
    }

    public partial class MaleBenchStandardKg
    {
        public short Bodyweight { get; set; }
        public double? Beginner { get; set; }
        public double? Novice { get; set; }
        public double? Intermediate { get; set; }
        public double? Advanced { get; set; }
        public double? Elite { get; set; }
    }

    public partial class MaleDeadliftStandardKg
    {
        public short Bodyweight { get; set; }
        public double? Beginner { get; set; }
        public double? Novice { get; set; }
        public double? Intermediate { get; set; }
        public double? Advanced { get; set; }
        public double? Elite { get; set; }
    }

    public partial class MaleSquatStandardKg
    {
        public short Bodyweight { get; set; }
        public double? Beginner { get; set; }
        public double? Novice { get; set; }
        public double? Intermediate { get; set; }
        public double? Advanced { get; set; }
        public double? Elite { get; set; }
    }

    public partial class StrengthStandards : DbContext
    {
        /// <summary>
        /// Reads the connection string named StrengthStandards from the application configuration
        /// instead of building one by convention.
        /// </summary>
        public StrengthStandards() : base("name=StrengthStandards")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Code First from building the model from these classes, so the
            // mapping must come from the model referenced by the connection string.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<FemaleBenchStandardKg> FemaleBenchStandardKgs { get; set; }
        public virtual DbSet<FemaleDeadliftStandardKg> FemaleDeadliftStandardKgs { get; set; }
        public virtual DbSet<FemaleSquatStandardKg> FemaleSquatStandardKgs { get; set; }
        public virtual DbSet<MaleBenchStandardKg> MaleBenchStandardKgs { get; set; }
        public virtual DbSet<MaleDeadliftStandardKg> MaleDeadliftStandardKgs { get; set; }
        public virtual DbSet<MaleSquatStandardKg> MaleSquatStandardKgs { get; set; }
    }
}
