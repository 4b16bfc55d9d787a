/*
 * Maps Ams_TRefAssetType to a lookup row whose string AssetTypeCode is the primary key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ItLibraryV1.Model.Ams
{
    [Table("Ams_TRefAssetType")]
    public class AssetTypeModel
    {
        [Key]
        public string AssetTypeCode { get; set; }
        public string AssetTypeName { get; set; }
    }
}
