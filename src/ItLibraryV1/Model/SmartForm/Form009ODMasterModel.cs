/*
 * Maps one row of FM_OD_009_BSS_MASTER. The row carries date, number, nik, department and site,
 * five separate category flags, a title, and deviation date, location, relation and description.
 * Free-text idea, process and benefit fields and audit stamps follow.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ItLibraryV1.Model.SmartForm
{
    [Table("FM_OD_009_BSS_MASTER")]
    public class Form009ODMasterModel
    {
        /// <summary>
        /// String key supplied by the caller.
        /// </summary>
        [Key]
        public string IdSs { get; set; }
        public DateTime? SsDate { get; set; }
        public string SsNo { get; set; }
        public string SsNik { get; set; }
        public string SsDept { get; set; }
        public string SsSite { get; set; }
        /// <summary>
        /// The five flags are independent, so a row may set several, none, or leave any of them
        /// null.
        /// </summary>
        public bool? IsQuality { get; set; }
        public bool? IsCost { get; set; }
        public bool? IsDelivery { get; set; }
        public bool? IsSafety { get; set; }
        public bool? IsMorale { get; set; }
        public string SsTitle { get; set; }
        public DateTime? DeviationDate { get; set; }
        public string DeviationLocation { get; set; }
        public string DeviationRelation { get; set; }
        public string DeviationDesc { get; set; }
        public string IdeaDesc { get; set; }
        public string ProcessDesc { get; set; }
        public string BenefitDesc { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
    }
}
