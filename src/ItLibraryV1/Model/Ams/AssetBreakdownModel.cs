/*
 * Maps one row of Ams_TTransAssetBreakdown to an Entity Framework entity. The entity holds
 * reporter fields, an asset type and asset code, description, chronology and remark text, and two
 * sign-off stages, Accepted and Validation/Hr. Each stage has its own actor, site, level, date,
 * remark and signature fields. No property carries a column attribute, so each maps to a column of
 * the same name, and renaming a property breaks the mapping.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ItLibraryV1.Model.Ams
{
    [Table("Ams_TTransAssetBreakdown")]
    public class AssetBreakdownModel
    {
        /// <summary>
        /// String key, so Entity Framework generates no value for it; callers must set a unique
        /// IdBreakdown before adding the entity.
        /// </summary>
        [Key]
        public string IdBreakdown { get; set; }
        public string AssetBreakdownNumber { get; set; }
        public string ReportedBy { get; set; }
        public string ReportedDept { get; set; }
        public string ReportedSite { get; set; }
        public string ReportedLevel { get; set; }
        public string ReportedSignEncode { get; set; }
        public string ReportedSignName { get; set; }
        public string ReportedSignPath { get; set; }
        public string AssetTypeCode { get; set; }
        public string AssetCode { get; set; }
        public string BreakdownDesc { get; set; }
        public string BreakdownChronology { get; set; }
        public string BreakdownRemark { get; set; }
        /// <summary>
        /// Three-state flag: null, false and true are all distinct, so readers must handle null
        /// apart from false.
        /// </summary>
        public bool? IsAccepted { get; set; }
        public string AcceptedBy { get; set; }
        public string AcceptedSite { get; set; }
        public string AcceptedLevel { get; set; }
        public DateTime? AcceptedDate { get; set; }
        public string AcceptedRemark { get; set; }
        public string AcceptedSignEncode { get; set; }
        public string AcceptedSignName { get; set; }
        public string AcceptedSignPath { get; set; }
        public bool? IsHrValidation { get; set; }
        public string ValidationBy { get; set; }
        public string ValidationSite { get; set; }
        public string ValidationLevel { get; set; }
        public DateTime? ValidationDate { get; set; }
        public string ValidationRemark { get; set; }
        public string HrSignEncode { get; set; }
        public string HrSignName { get; set; }
        public string HrSignPath { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
    }
}
