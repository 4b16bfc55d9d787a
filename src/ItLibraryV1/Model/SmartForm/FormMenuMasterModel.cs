/*
 * Maps the MasterMenu table. Lowercase and snake_case property names match the column names
 * exactly, so they must keep that spelling.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ItLibraryV1.Model.SmartForm
{
    [Table("MasterMenu")]
    public class FormMenuMasterModel
    {
        [Key]
        public int? id { get; set; }
        public string nama { get; set; }
        public string domain { get; set; }
        public string link { get; set; }
        /// <summary>
        /// Same int? type as id, but no relationship is declared between the two.
        /// </summary>
        public int? parent { get; set; }
        public int? urutan { get; set; }
        /// <summary>
        /// Nullable byte, so a set value lies in 0 to 255.
        /// </summary>
        public byte? status { get; set; }
        public DateTime? created_at { get; set; }
        public DateTime? updated_at { get; set; }
        public string created_by { get; set; }
        public string updated_by { get; set; }
        public string role { get; set; }
        public string type { get; set; }
    }
}
