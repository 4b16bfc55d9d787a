/*
 * Maps rows of Ams_VwRefAssetLaptopPopulationAll, one per site and asset type code, to objects
 * holding a count per site.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ItLibraryV1.Model.Ams
{
    [Table("Ams_VwRefAssetLaptopPopulationAll")]
    public class ViewGraphLaptopPopulationAllModel
    {
        [Key, Column(Order = 0)]
        public string AssetSite { get; set; }
        [Key, Column(Order = 1)]
        public string AssetTypeCode { get; set; }
        public int? TotalPerSite { get; set; }
    }
}
