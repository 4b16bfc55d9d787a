/*
 * Maps one row of Ams_TTransAssetHandout, linking an asset code and a request number to two
 * sign-off stages, It and User. Each stage has a flag, actor, date, a digital-sign flag and
 * signature encode, name and path. Every property maps to a column with its exact name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ItLibraryV1.Model.Ams
{
    [Table("Ams_TTransAssetHandout")]
    public class AssetHandoutModel
    {
        /// <summary>
        /// String key is never generated by Entity Framework, so the caller supplies
        /// IdAssetHandout.
        /// </summary>
        [Key]
        public string IdAssetHandout { get; set; }
        public string AssetHandoutNumber { get; set; }
        public string AssetHandoutSite { get; set; }
        public DateTime? AssetHandoutDate { get; set; }
        public string RequestNumber { get; set; }
        public string AssetCode { get; set; }
        /// <summary>
        /// The bool? flags keep null apart from false.
        /// </summary>
        public bool? IsItProcessed { get; set; }
        public string ItProcessedBy { get; set; }
        public DateTime? ItProcessedDate { get; set; }
        public bool? IsItDigitalSign { get; set; }
        public string ItSignEncode { get; set; }
        public string ItDigitalSignName { get; set; }
        public string ItDigitalSignPath { get; set; }
        public bool? IsUserAccepted { get; set; }
        public string UserAcceptedBy { get; set; }
        public DateTime? UserAcceptedDate { get; set; }
        public bool? IsUserDigitalSign { get; set; }
        public string UserSignEncode { get; set; }
        public string UserDigitalSignName { get; set; }
        public string UserDigitalSignPath { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
    }
}
