/*
 * Maps one row of FM_LOG_032_BSS_MASTER, the header for a checklist with year, month, author and
 * audit stamps. Its detail rows share the IdChecklistLubeComp value. Each of weeks 1 to 5 is a
 * fixed block of eight columns, not a row. Every block holds a Fogc stage and a Section stage,
 * each with a flag, actor, date and remark. Changing the number of weeks means changing columns
 * and properties here and in the matching summary view.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ItLibraryV1.Model.SmartForm
{
    [Table("FM_LOG_032_BSS_MASTER")]
    public class Form032LOGMasterModel
    {
        /// <summary>
        /// String key, also used by name in the detail rows and summary view; it is never generated
        /// and must be set by the caller.
        /// </summary>
        [Key]
        public string IdChecklistLubeComp { get; set; }
        public DateTime? ChecklistDate { get; set; }
        /// <summary>
        /// Stored separately from ChecklistDate; writing the date does not fill year or month.
        /// </summary>
        public int? ChecklistYear { get; set; }
        public int? ChecklistMonth { get; set; }
        public string ChecklistBy { get; set; }
        /// <summary>
        /// Three-state flag per week: null stays distinct from false.
        /// </summary>
        public bool? IsFogcValidWeek1 { get; set; }
        /// <summary>
        /// Property and column are both spelled FogcyByWeek1, differing from the Fogc prefix used
        /// by its siblings. Renaming it breaks the mapping.
        /// </summary>
        public string FogcyByWeek1 { get; set; }
        public DateTime? FogcDateWeek1 { get; set; }
        public string FogcRemarkWeek1 { get; set; }
        public bool? IsSectionValidWeek1 { get; set; }
        public string SectionByWeek1 { get; set; }
        public DateTime? SectionDateWeek1 { get; set; }
        public string SectionRemarkWeek1 { get; set; }
        public bool? IsFogcValidWeek2 { get; set; }
        public string FogcyByWeek2 { get; set; }
        public DateTime? FogcDateWeek2 { get; set; }
        public string FogcRemarkWeek2 { get; set; }
        public bool? IsSectionValidWeek2 { get; set; }
        public string SectionByWeek2 { get; set; }
        public DateTime? SectionDateWeek2 { get; set; }
        public string SectionRemarkWeek2 { get; set; }
        public bool? IsFogcValidWeek3 { get; set; }
        public string FogcyByWeek3 { get; set; }
        public DateTime? FogcDateWeek3 { get; set; }
        public string FogcRemarkWeek3 { get; set; }
        public bool? IsSectionValidWeek3 { get; set; }
        public string SectionByWeek3 { get; set; }
        public DateTime? SectionDateWeek3 { get; set; }
        public string SectionRemarkWeek3 { get; set; }
        public bool? IsFogcValidWeek4 { get; set; }
        public string FogcyByWeek4 { get; set; }
        public DateTime? FogcDateWeek4 { get; set; }
        public string FogcRemarkWeek4 { get; set; }
        public bool? IsSectionValidWeek4 { get; set; }
        public string SectionByWeek4 { get; set; }
        public DateTime? SectionDateWeek4 { get; set; }
        public string SectionRemarkWeek4 { get; set; }
        public bool? IsFogcValidWeek5 { get; set; }
        public string FogcyByWeek5 { get; set; }
        public DateTime? FogcDateWeek5 { get; set; }
        public string FogcRemarkWeek5 { get; set; }
        public bool? IsSectionValidWeek5 { get; set; }
        public string SectionByWeek5 { get; set; }
        public DateTime? SectionDateWeek5 { get; set; }
        public string SectionRemarkWeek5 { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
    }
}
