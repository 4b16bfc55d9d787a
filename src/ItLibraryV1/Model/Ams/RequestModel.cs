/*
 * Maps Ams_TTransAssetRequest to a request entity keyed by string RequestId. Besides requester
 * data it carries three processing stages, IT, HR and CC, each with a flag, who, remark, date and
 * signature strings, plus budget and standardization references held as plain strings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ItLibraryV1.Model.Ams
{
    [Table("Ams_TTransAssetRequest")]
    public class RequestModel
    {
        [Key]
        public string RequestId { get; set; }        // required
        public string RequestNumber { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        public DateTime RequestDate { get; set; }        // required
        public string RequestNik { get; set; }
        public string RequestDept { get; set; }
        public string RequestSite { get; set; }
        public string RequestLevel { get; set; }
        public string RequestAccess { get; set; }
        public string AssetTypeCode { get; set; }
        public string RequestSpec { get; set; }
        /// <summary>
        /// Nullable int codes; their meaning is not defined in this class.
        /// </summary>
        public int? RequestOwning { get; set; }
        public string PreviousAssetCode { get; set; }
        public int? PreviousAssetCondition { get; set; }
        public string RequestRemark { get; set; }
        public bool? IsItProcessed { get; set; }
        public int? AssetRecommendation { get; set; }
        /// <summary>
        /// AssetCode and IdStandardization mirror the keys of AssetModel and StandardizationModel,
        /// but no navigation properties or foreign-key attributes tie them together.
        /// </summary>
        public string AssetCode { get; set; }
        public string IdStandardization { get; set; }
        public bool? IsHrProcessed { get; set; }
        public int? MpStatus { get; set; }
        public bool? IsCcProcessed { get; set; }
        public bool? BudgetStatus { get; set; }
        public string BudgetYearPeriod { get; set; }
        public string BudgetMonthPeriod { get; set; }
        public string ItProcessedBy { get; set; }
        public string ItProcessedRemark { get; set; }
        public string ItProcessEncode { get; set; }
        public string ItProcessSign { get; set; }
        public string ItProcessSignPath { get; set; }
        public DateTime? ItProcessedDate { get; set; }
        public string HrProcessedBy { get; set; }
        public string HrProcessedRemark { get; set; }
        public DateTime? HrProcessedDate { get; set; }
        public string HrProcessEncode { get; set; }
        public string HrProcessSign { get; set; }
        /// <summary>
        /// The column name follows this property name as written, with a lowercase first letter
        /// unlike its neighbours.
        /// </summary>
        public string hrProcessSignPath { get; set; }
        public string CcProcessedBy { get; set; }
        public string CcProcessedRemark { get; set; }
        public DateTime? CcProcessedDate { get; set; }
        public string CcProcessEncode { get; set; }
        public string CcProcessSign { get; set; }
        public string CcProcessSignPath { get; set; }
        /// <summary>
        /// Created and updated stamps are plain values; nothing here fills them automatically.
        /// </summary>
        public string CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
    }
}
