/*
 * Maps Ams_TMasterStandardization to a standard keyed by IdStandardization, with department,
 * level, site, spec and app strings and created and updated stamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ItLibraryV1.Model.Ams
{
    [Table("Ams_TMasterStandardization")]
    public class StandardizationModel
    {
        [Key]
        public string IdStandardization { get; set; }        // required
        /// <summary>
        /// Shares its name with AssetTypeModel's key, so a standard can be matched to an asset type
        /// by equal codes; no relation is declared.
        /// </summary>
        public string AssetTypeCode { get; set; }
        public string StandardDept { get; set; }
        public string StandardLevel { get; set; }
        public string StandardLevelName { get; set; }
        public string StandardSite { get; set; }
        public string StandardSpec { get; set; }
        public string StandardApp { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
    }
}
