/*
 * Maps one row of MS_HS_LGN_SMART_FORM, holding a nik with log_on and log_off times and audit
 * stamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ItLibraryV1.Model.SmartForm
{
    [Table("MS_HS_LGN_SMART_FORM")]
    public class FormSessionLoginModel
    {
        [Key]
        public int? no { get; set; }
        public string nik { get; set; }
        public DateTime? log_on { get; set; }
        public DateTime? log_off { get; set; }   
        public string created_by { get; set; }
        public DateTime? created_at { get; set; }
        public string updated_by { get; set; }
        /// <summary>
        /// Typed as string, unlike created_at, so it is stored and read as text, not a DateTime.
        /// </summary>
        public string updated_at { get; set; }
    }
}
