/*
 * Maps one row of Ams_TMasterAsset to an entity keyed by the string AssetCode, with nullable
 * columns for dates, price and condition. No navigation properties are declared, so related types
 * and merks are referenced only through plain string values.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;


namespace ItLibraryV1.Model.Ams
{
    [Table("Ams_TMasterAsset")]
    public class AssetModel
    {        
        [Key]
        public string AssetCode { get; set; }        
        public string AssetPpNo { get; set; }        
        public string AssetPbNo { get; set; }        
        public DateTime? AssetReceivedDate { get; set; }        
        public string AssetName { get; set; }        
        public string AssetStatus { get; set; }        
        public string AssetCategory { get; set; }        
        /// <summary>
        /// Same name as AssetTypeModel's key, but no foreign-key attribute links them; EF does not
        /// check or load the type.
        /// </summary>
        public string AssetTypeCode { get; set; }        
        public string AssetSite { get; set; }        
        public string AssetLocation { get; set; }        
        public bool? AssetCondition { get; set; }        
        /// <summary>
        /// Each photo is stored as a name string plus a separate path string; this class does not
        /// relate the two.
        /// </summary>
        public string AssetPhoto { get; set; }        
        public string AssetPath { get; set; }        
        public string AssetSeries { get; set; }        
        public string AssetMerk { get; set; }        
        public string AssetSn { get; set; }        
        public string SnPhoto { get; set; }        
        public string SnPhotoPath { get; set; }        
        public decimal? AssetPrice { get; set; }        
        public string AssetSpecification { get; set; }        
        public string AssetUsedBy { get; set; }        
        public string CreatedBy { get; set; }        
        public DateTime? CreatedDate { get; set; }        
        public string UpdatedBy { get; set; }        
        public DateTime? UpdatedDate { get; set; }
    }
}
