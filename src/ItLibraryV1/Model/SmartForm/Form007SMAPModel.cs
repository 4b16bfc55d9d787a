/*
 * Maps one row of FM_SMAP_007_BSS. The row holds requester details and an attachment, then
 * category, sub-category and activity, then the giving's date, price, place and recipient details.
 * It closes with relations, purpose and chronology, an approval stage with flag, actor, date and
 * remark, and audit stamps. GivingCategory and SubGivingCategory share names with the keys of the
 * FM_REF_SMAP_007_BSS and FM_REF_SUB_SMAP_007_BSS entities, but no relationship is declared
 * between them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ItLibraryV1.Model.SmartForm
{
    [Table("FM_SMAP_007_BSS")]
    public class Form007SMAPModel
    {
        /// <summary>
        /// String key; the caller must assign it before the entity is added.
        /// </summary>
        [Key]
        public string IdSmapGivingForm { get; set; }
        public string FormNo { get; set; }
        public string NikRequester { get; set; }
        public string PositionRequester { get; set; }
        public string EmailRequester { get; set; }
        public string SiteRequester { get; set; }
        public string DeptRequester { get; set; }
        public string PhoneRequester { get; set; }
        public string RequestAttachment { get; set; }
        public string GivingCategory { get; set; }
        public string SubGivingCategory { get; set; }
        public string GivingActivity { get; set; }
        public DateTime? GivingDate { get; set; }
        /// <summary>
        /// Nullable decimal, so a missing price stays null rather than zero.
        /// </summary>
        public decimal? GivingPrice { get; set; }
        public string GivingPlace { get; set; }
        public string GivingTo { get; set; }
        public string GivingPosition { get; set; }
        public string GivingOrganization { get; set; }
        public string GivingAddress { get; set; }
        public string GivingRelations { get; set; }
        public string GivingPurpose { get; set; }
        public string GivingChronology { get; set; }
        /// <summary>
        /// Three-state approval flag: null is distinct from false.
        /// </summary>
        public bool? IsApprove { get; set; }
        public string ApproveBy { get; set; }
        public DateTime? ApproveDate { get; set; }
        public string ApproveRemark { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
    }
}
