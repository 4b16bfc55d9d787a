/*
 * Maps rows of Ams_VwRefAssetRequestTotal to objects carrying a request total, each keyed together
 * by KodeST, year, month and AssetRecommendation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ItLibraryV1.Model.Ams
{
    [Table("Ams_VwRefAssetRequestTotal")]
    public class ViewGraphAssetRequestTotalModel
    {
        /// <summary>
        /// Order values give each part its position in the four-part composite key.
        /// </summary>
        [Key, Column(Order = 0)]
        public string KodeST { get; set; }
        [Key, Column(Order = 1)]
        public int? YearRequest { get; set; }
        [Key, Column(Order = 2)]
        public int? MonthRequest { get; set; }
        [Key, Column(Order = 3)]
        public int? AssetRecommendation { get; set; }
        public int? TotalReq { get; set; }
    }
}
