/*
 * Maps one row of FM_LOG_031_BSS_DETAIL: one checklist answer, located by week and questionnaire
 * id, with an integer value and a comment.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ItLibraryV1.Model.SmartForm
{
    [Table("FM_LOG_031_BSS_DETAIL")]
    public class Form031LOGDetailModel
    {
        [Key]
        public string IdChecklistFuelCompDetail { get; set; }
        /// <summary>
        /// Has the same name and type as the key of Form031LOGMasterModel, but no relationship is
        /// declared here, so the link is by value only.
        /// </summary>
        public string IdChecklistFuelComp { get; set; }
        public int? ChecklistWeek { get; set; }
        public string IdQuestionaire { get; set; }
        public int? ChecklistValue { get; set; }
        public string ChecklistComment { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
    }
}
