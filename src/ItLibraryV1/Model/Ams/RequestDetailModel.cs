/*
 * Maps Ams_TTransAssetRequestDetail to a detail row that holds three uploaded documents and seven
 * approval steps. Each upload has a file name, a path and a nullable int flag, and each approval
 * step repeats the same seven fields: decision, by, date, remark, encode, sign and sign path. No
 * navigation properties exist, so the link to RequestModel is a plain string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ItLibraryV1.Model.Ams
{
    [Table("Ams_TTransAssetRequestDetail")]
    public class RequestDetailModel
    {
        [Key]
        public string RequestDetailId { get; set; }        // required
        /// <summary>
        /// Holds a value matching RequestModel.RequestId; nothing here enforces that the request
        /// exists.
        /// </summary>
        public string RequestId { get; set; }
        public string BudgetFile { get; set; }
        public string BudgetPathFile { get; set; }
        /// <summary>
        /// An int? rather than a bool, so the column may hold values beyond 0 and 1, or null; this
        /// class gives them no meaning.
        /// </summary>
        public int? IsUploadBudget { get; set; }
        public string JobDescFile { get; set; }
        public string JobDescPathFile { get; set; }
        public int? IsUploadJobdesc { get; set; }
        public string StructureFile { get; set; }
        public string StructurePathFile { get; set; }
        public int? IsUploadStructure { get; set; }
        /// <summary>
        /// The decision is nullable, so a step can hold true, false or no value at all.
        /// </summary>
        public bool? ApprovalDept { get; set; }
        public string ApprovalDeptBy { get; set; }
        public DateTime? ApprovalDeptDate { get; set; }
        public string ApprovalDeptRemark { get; set; }
        /// <summary>
        /// The Encode, Sign and SignPath strings are stored as given; this class neither checks nor
        /// derives them.
        /// </summary>
        public string ApprovalDeptEncode { get; set; }
        public string ApprovalDeptSign { get; set; }
        public string ApprovalDeptSignPath { get; set; }
        public bool? ApprovalPm { get; set; }
        public string ApprovalPmBy { get; set; }
        public DateTime? ApprovalPmDate { get; set; }
        public string ApprovalPmRemark { get; set; }
        public string ApprovalPmEncode { get; set; }
        public string ApprovalPmSign { get; set; }
        public string ApprovalPmSignPath { get; set; }
        public bool? ApprovalCc { get; set; }
        public string ApprovalCcBy { get; set; }
        public DateTime? ApprovalCcDate { get; set; }
        public string ApprovalCcRemark { get; set; }
        public string ApprovalCcEncode { get; set; }
        public string ApprovalCcSign { get; set; }
        public string ApprovalCcSignPath { get; set; }
        public bool? ApprovalItDev { get; set; }
        public string ApprovalItDevBy { get; set; }
        public DateTime? ApprovalItDevDate { get; set; }
        public string ApprovalItDevRemark { get; set; }
        public string ApprovalItDevEncode { get; set; }
        public string ApprovalItDevSign { get; set; }
        public string ApprovalItDevSignPath { get; set; }
        public bool? ApprovalItOps { get; set; }
        public string ApprovalItOpsBy { get; set; }
        public DateTime? ApprovalItOpsDate { get; set; }
        public string ApprovalItOpsRemark { get; set; }
        public string ApprovalItOpsEncode { get; set; }
        public string ApprovalItOpsSign { get; set; }
        public string ApprovalItOpsSignPath { get; set; }
        public bool? ApprovalThinktank { get; set; }
        public string ApprovalThinktankBy { get; set; }
        public DateTime? ApprovalThinktankDate { get; set; }
        public string ApprovalThinktankRemark { get; set; }
        public string ApprovalThinktankEncode { get; set; }
        public string ApprovalThinktankSign { get; set; }
        public string ApprovalThinktankSignPath { get; set; }
        /// <summary>
        /// Director is the last of the seven approval groups; this class sets no order between the
        /// groups.
        /// </summary>
        public bool? ApprovalDirector { get; set; }
        public string ApprovalDirectorBy { get; set; }
        public DateTime? ApprovalDirectorDate { get; set; }
        public string ApprovalDirectorRemark { get; set; }
        public string ApprovalDirectorEncode { get; set; }
        public string ApprovalDirectorSign { get; set; }
        public string ApprovalDirectorSignPath { get; set; }
        /// <summary>
        /// Only the update stamp exists here, with no created fields, unlike RequestModel.
        /// </summary>
        public string UpdatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
    }
}
