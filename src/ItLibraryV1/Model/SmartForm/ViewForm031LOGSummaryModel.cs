/*
 * Read model over VW_FM_LOG_031_BSS_SummaryData, mapped with the same Table attribute as a plain
 * table. Each row has year, month and author, then for weeks 1 to 5 a week value, an average score
 * and the Fogc and Section flags, plus MonthToDate.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ItLibraryV1.Model.SmartForm
{
    [Table("VW_FM_LOG_031_BSS_SummaryData")]
    public class ViewForm031LOGSummaryModel
    {
        /// <summary>
        /// Entity Framework treats this key as unique, so view rows sharing a value would come back
        /// as one tracked instance.
        /// </summary>
        [Key]
        public string IdChecklistFuelComp { get; set; }
        public int? ChecklistYear { get; set; }
        public int? ChecklistMonth { get; set; }
        public string ChecklistBy { get; set; }
        /// <summary>
        /// Week and score columns are nullable; readers must handle null rather than assume zero.
        /// </summary>
        public int? Week1 { get; set; }
        public decimal? AverageScoreWeek1 { get; set; }
        public bool? IsFogcValidWeek1 { get; set; }
        public bool? IsSectionValidWeek1 { get; set; }
        public int? Week2 { get; set; }
        public decimal? AverageScoreWeek2 { get; set; }
        public bool? IsFogcValidWeek2 { get; set; }
        public bool? IsSectionValidWeek2 { get; set; }
        public int? Week3 { get; set; }
        public decimal? AverageScoreWeek3 { get; set; }
        public bool? IsFogcValidWeek3 { get; set; }
        public bool? IsSectionValidWeek3 { get; set; }
        public int? Week4 { get; set; }
        public decimal? AverageScoreWeek4 { get; set; }
        public bool? IsFogcValidWeek4 { get; set; }
        public bool? IsSectionValidWeek4 { get; set; }
        public int? Week5 { get; set; }
        public decimal? AverageScoreWeek5 { get; set; }
        public bool? IsFogcValidWeek5 { get; set; }
        public bool? IsSectionValidWeek5 { get; set; }
        public decimal? MonthToDate { get; set; }
    }
}
