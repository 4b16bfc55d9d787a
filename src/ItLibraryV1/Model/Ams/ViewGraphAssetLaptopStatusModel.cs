/*
 * Maps rows of Ams_VwRefAssetLaptopStatus, each identified by site, year, month and status code,
 * to objects carrying a description and a total.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ItLibraryV1.Model.Ams
{
    [Table("Ams_VwRefAssetLaptopStatus")]
    public class ViewGraphAssetLaptopStatusModel
    {
        [Key, Column(Order = 0)]
        public string SiteStatus { get; set; }
        [Key, Column(Order = 1)]
        public int? YearStatus { get; set; }
        [Key, Column(Order = 2)]
        public int? MonthStatus { get; set; }
        [Key, Column(Order = 3)]
        public string StatusCode { get; set; }
        /// <summary>
        /// StatusDesc and TotalStatus stay outside the key, so they can vary between rows.
        /// </summary>
        public string StatusDesc { get; set; }
        public int? TotalStatus { get; set; }
    }
}
