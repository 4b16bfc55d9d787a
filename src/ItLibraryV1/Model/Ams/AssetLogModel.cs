/*
 * Maps one row of Ams_TRefAssetLog, recording an asset code with its last location, site and user,
 * the request number, and creation stamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ItLibraryV1.Model.Ams
{
    [Table("Ams_TRefAssetLog")]
    public class AssetLogModel
    {
        /// <summary>
        /// The caller assigns this string key before insert.
        /// </summary>
        [Key]
        public string IdAssetLog { get; set; }
        public string AssetCode { get; set; }
        public string AssetLastLocation { get; set; }
        public string AssetLastSite { get; set; }
        public string AssetLastUser { get; set; }
        public string RequestNumber { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
    }
}
