/*
 * Maps FM_REF_QUESTIONAIRE, keyed by IdQuestionaire, the same name the checklist detail rows use.
 * Each question carries its form, group, sort number, text, score type and decimal score.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ItLibraryV1.Model.SmartForm
{
    [Table("FM_REF_QUESTIONAIRE")]
    public class FormRefQuestionaireModel
    {
        [Key]
        public string IdQuestionaire { get; set; }
        public string QuestionaireForm { get; set; }
        public string QuestionaireGroup { get; set; }
        public int? SortNo { get; set; }
        public string Questionaire { get; set; }
        public string QuestionaireScoreType { get; set; }
        public decimal? QuestionaireScore { get; set; }
    }
}
