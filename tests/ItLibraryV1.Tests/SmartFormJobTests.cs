/*
 * Exercises each SmartForm layer end to end against the database, with keys from NewKey so every
 * read matches only this test's rows. Some tests seed rows straight through SmartFormContext sets
 * and read them back through a layer; others use the layer for every step. The checklist tests
 * queue details through both BulkInsertDetail and InsertDetail, then check GetSummary's per-week
 * counts and averages after an update. They delete details before their master.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ItLibraryV1.Layer.SmartForm;
using ItLibraryV1.Model;
using ItLibraryV1.Model.SmartForm;
using Xunit;
using static ItLibraryV1.Tests.AmsJobTests;

namespace ItLibraryV1.Tests
{
    // One test per SmartForm job that the layers do, through the layers as their callers create them.
    public class SmartFormJobTests
    {
        [Fact]
        public void LoginHistory()
        {
            var nik = NewKey("N");
            var ctx = new SmartFormContext();
            // Sessions are added straight to the context, and no is left unset.
            ctx.FormSessions.Add(new FormSessionLoginModel { nik = nik, log_on = new DateTime(2026, 8, 1, 7, 0, 0) });
            ctx.FormSessions.Add(new FormSessionLoginModel { nik = nik, log_on = new DateTime(2026, 8, 2, 7, 0, 0) });
            ctx.SaveChanges();

            var logins = new FormSessionLoginLayer().Get().Where(s => s.nik == nik).OrderByDescending(s => s.log_on).ToList();

            // Descending by log_on puts the 2 August login first.
            Assert.Equal(new DateTime(2026, 8, 2, 7, 0, 0), logins[0].log_on);
            // No value for no is given, so two distinct values show that the store assigns one per
            // saved row.
            Assert.Equal(2, logins.Select(s => s.no).Distinct().Count());
        }

        [Fact]
        public void MenuMaster()
        {
            var domain = NewKey("D");
            var ctx = new SmartFormContext();
            // Forms is added first with urutan 2 and Home second with urutan 1. Ordering by urutan
            // must put Home first whatever the insert order.
            ctx.MenuModels.Add(new FormMenuMasterModel { nama = "Forms", domain = domain, urutan = 2, status = 1 });
            ctx.MenuModels.Add(new FormMenuMasterModel { nama = "Home", domain = domain, urutan = 1, status = 1 });
            ctx.SaveChanges();

            var menu = new MenuMasterLayer().Get().Where(m => m.domain == domain && m.status == 1).OrderBy(m => m.urutan).ToList();

            Assert.Equal(new[] { "Home", "Forms" }, menu.Select(m => m.nama).ToArray());
            // status comes back as a byte.
            Assert.Equal((byte)1, menu[0].status);
        }

        [Fact]
        public void Checklist031()
        {
            var id = NewKey("F31");
            var layer = new Form031LogLayer();
            layer.Insert(new Form031LOGMasterModel { IdChecklistFuelComp = id, ChecklistYear = 2026, ChecklistMonth = 9, ChecklistBy = "LOG01" });
            // Week 1 gets two rows, scored 4 and 2, through BulkInsertDetail. Week 2 gets one row
            // scored 0 through InsertDetail, and both paths go out in the same SaveChanges.
            layer.BulkInsertDetail(new List<Form031LOGDetailModel>
            {
                new Form031LOGDetailModel { IdChecklistFuelCompDetail = id + "-1", IdChecklistFuelComp = id, ChecklistWeek = 1, ChecklistValue = 4 },
                new Form031LOGDetailModel { IdChecklistFuelCompDetail = id + "-2", IdChecklistFuelComp = id, ChecklistWeek = 1, ChecklistValue = 2 },
            });
            layer.InsertDetail(new Form031LOGDetailModel { IdChecklistFuelCompDetail = id + "-3", IdChecklistFuelComp = id, ChecklistWeek = 2, ChecklistValue = 0 });
            layer.SaveChanges();

            layer = new Form031LogLayer();
            var master = layer.Get().Single(m => m.IdChecklistFuelComp == id);
            master.IsFogcValidWeek1 = true;
            layer.Update(master);
            var detail = layer.GetDetail().Single(d => d.IdChecklistFuelCompDetail == id + "-3");
            // Week 2's only score changes from 0 to 3, saved together with the master's flag.
            detail.ChecklistValue = 3;
            layer.UpdateDetail(detail);
            layer.SaveChanges();

            var summary = new Form031LogLayer().GetSummary().Single(s => s.IdChecklistFuelComp == id);
            // Week 1 has two rows and week 2 has one.
            Assert.Equal(new int?[] { 2, 1 }, new[] { summary.Week1, summary.Week2 });
            // Week 1 averages (4 + 2) / 2 = 3 and week 2 is 3. MonthToDate averages all three
            // rows: (4 + 2 + 3) / 3 = 3.
            Assert.Equal(new decimal?[] { 3m, 3m, 3m }, new[] { summary.AverageScoreWeek1, summary.AverageScoreWeek2, summary.MonthToDate });
            Assert.True(summary.IsFogcValidWeek1);

            layer = new Form031LogLayer();
            // ToList reads every detail before the loop queues deletions. The details go before
            // their master in the same batch.
            foreach (var d in layer.GetDetail().Where(d => d.IdChecklistFuelComp == id).ToList())
                layer.DeleteDetail(d);
            layer.Delete(master);
            layer.SaveChanges();
            Assert.False(layer.Get().Any(m => m.IdChecklistFuelComp == id) || layer.GetDetail().Any(d => d.IdChecklistFuelComp == id));
        }

        [Fact]
        public void Checklist032()
        {
            var id = NewKey("F32");
            var layer = new Form032LogLayer();
            layer.Insert(new Form032LOGMasterModel { IdChecklistLubeComp = id, ChecklistYear = 2026, ChecklistMonth = 9, ChecklistBy = "LOG02" });
            // Weeks 4 and 5 here, so the summary's later week columns are exercised as well.
            layer.BulkInsertDetail(new List<Form032LOGDetailModel>
            {
                new Form032LOGDetailModel { IdChecklistLubeCompDetail = id + "-1", IdChecklistLubeComp = id, ChecklistWeek = 4, ChecklistValue = 5 },
                new Form032LOGDetailModel { IdChecklistLubeCompDetail = id + "-2", IdChecklistLubeComp = id, ChecklistWeek = 4, ChecklistValue = 2 },
            });
            layer.InsertDetail(new Form032LOGDetailModel { IdChecklistLubeCompDetail = id + "-3", IdChecklistLubeComp = id, ChecklistWeek = 5, ChecklistValue = 1 });
            layer.SaveChanges();

            layer = new Form032LogLayer();
            var master = layer.Get().Single(m => m.IdChecklistLubeComp == id);
            master.IsSectionValidWeek4 = true;
            layer.Update(master);
            var detail = layer.GetDetail().Single(d => d.IdChecklistLubeCompDetail == id + "-3");
            // Week 5's only score changes from 1 to 2.
            detail.ChecklistValue = 2;
            layer.UpdateDetail(detail);
            layer.SaveChanges();

            var summary = new Form032LogLayer().GetSummary().Single(s => s.IdChecklistLubeComp == id);
            Assert.Equal(new int?[] { 2, 1 }, new[] { summary.Week4, summary.Week5 });
            // Week 4 averages (5 + 2) / 2 = 3.5 and week 5 is 2. MonthToDate is (5 + 2 + 2) / 3 =
            // 3.
            Assert.Equal(new decimal?[] { 3.5m, 2m, 3m }, new[] { summary.AverageScoreWeek4, summary.AverageScoreWeek5, summary.MonthToDate });
            Assert.True(summary.IsSectionValidWeek4);

            layer = new Form032LogLayer();
            foreach (var d in layer.GetDetail().Where(d => d.IdChecklistLubeComp == id).ToList())
                layer.DeleteDetail(d);
            layer.Delete(master);
            layer.SaveChanges();
            Assert.False(layer.Get().Any(m => m.IdChecklistLubeComp == id) || layer.GetDetail().Any(d => d.IdChecklistLubeComp == id));
        }

        [Fact]
        public void QuestionaireReference()
        {
            var form = NewKey("FM");
            var layer = new FormRefQuestionaireLayer();
            // The rows are inserted in reverse sort order, and only "-2" has a score.
            layer.Insert(new FormRefQuestionaireModel { IdQuestionaire = form + "-2", QuestionaireForm = form, SortNo = 2, Questionaire = "Hose?", QuestionaireScore = 1.5m });
            layer.Insert(new FormRefQuestionaireModel { IdQuestionaire = form + "-1", QuestionaireForm = form, SortNo = 1, Questionaire = "Filter?" });
            layer.SaveChanges();

            layer = new FormRefQuestionaireLayer();
            // Ordering by SortNo picks "-1" even though it was inserted second.
            var first = layer.Get().Where(q => q.QuestionaireForm == form).OrderBy(q => q.SortNo).First();
            first.Questionaire = "Fuel filter?";
            layer.Update(first);
            layer.Delete(layer.Get().Single(q => q.IdQuestionaire == form + "-2"));
            layer.SaveChanges();

            // After "-1" is renamed and "-2" removed, the form has only "Fuel filter?".
            Assert.Equal(new[] { "Fuel filter?" }, new FormRefQuestionaireLayer().Get().Where(q => q.QuestionaireForm == form).Select(q => q.Questionaire).ToArray());
        }

        [Fact]
        public void SmapGivingForm()
        {
            var id = NewKey("G");
            var layer = new Form007SmapLayer();
            layer.Insert(new Form007SMAPModel { IdSmapGivingForm = id, FormNo = "007/" + id, GivingPrice = 250000m, GivingDate = new DateTime(2026, 10, 1) });
            layer.SaveChanges();

            layer = new Form007SmapLayer();
            var form = layer.Get().Single(f => f.IdSmapGivingForm == id);
            form.IsApprove = true;
            form.ApproveBy = "COMP01";
            layer.Update(form);
            layer.SaveChanges();
            // The price is checked after approval, to show that the update left it at 250000.
            Assert.Equal(250000m, new Form007SmapLayer().Get().Single(f => f.IdSmapGivingForm == id && f.IsApprove == true).GivingPrice);

            layer = new Form007SmapLayer();
            // The form object read through an earlier layer is handed to a new layer's Delete.
            layer.Delete(form);
            layer.SaveChanges();
            Assert.False(layer.Get().Any(f => f.IdSmapGivingForm == id));
        }

        [Fact]
        public void SmapReferences()
        {
            var category = NewKey("C");
            var ctx = new SmartFormContext();
            // The category and the activity go straight to the context; only the sub-category goes
            // through its layer.
            ctx.FormRef007Smaps.Add(new FormRef007SmapModel { GivingCategory = category, GivingCategoryDesc = "Gift" });
            ctx.FormRefActivity007Smaps.Add(new FormRefActivity007SmapModel { ActivityId = category + "-A", GivingCategory = category, ActivityDesc = "Dinner" });
            ctx.SaveChanges();
            var subs = new FormRefSub007SmapLayer();
            subs.Insert(new FormRefSub007SmapModel { SubGivingCategory = category + "-S", GivingCategory = category, SubGivingCategoryDesc = "Cash" });
            subs.SaveChanges();

            subs = new FormRefSub007SmapLayer();
            // Update gets a fresh object with the sub's key. The category and activity rows must
            // come back unchanged.
            subs.Update(new FormRefSub007SmapModel { SubGivingCategory = category + "-S", GivingCategory = category, SubGivingCategoryDesc = "Voucher" });
            subs.SaveChanges();
            Assert.Equal("Gift", new FormRef007SmapLayer().Get().Single(c => c.GivingCategory == category).GivingCategoryDesc);
            Assert.Equal("Dinner", new FormRefActivity007SmapLayer().Get().Single(a => a.GivingCategory == category).ActivityDesc);
            Assert.Equal("Voucher", new FormRefSub007SmapLayer().Get().Single(s => s.GivingCategory == category).SubGivingCategoryDesc);

            subs = new FormRefSub007SmapLayer();
            // Delete gets an object carrying only the sub's key.
            subs.Delete(new FormRefSub007SmapModel { SubGivingCategory = category + "-S" });
            subs.SaveChanges();
            Assert.False(subs.Get().Any(s => s.GivingCategory == category));
        }

        [Fact]
        public void OdSuggestionForm()
        {
            var id = NewKey("SS");
            var layer = new Form009OdLayer();
            layer.Insert(new Form009ODMasterModel { IdSs = id, SsNo = "009/" + id, SsTitle = "Shorter queue", IsSafety = true, SsDate = new DateTime(2026, 11, 2) });
            layer.SaveChanges();

            layer = new Form009OdLayer();
            var form = layer.Get().Single(f => f.IdSs == id);
            form.BenefitDesc = "Less waiting";
            layer.Update(form);
            layer.SaveChanges();

            var saved = new Form009OdLayer().Get().Single(f => f.IdSs == id && f.IsSafety == true);
            Assert.Equal("Less waiting", saved.BenefitDesc);
            // IsCost was never set and stays null after an update that sets only BenefitDesc.
            Assert.Null(saved.IsCost);
        }
    }
}
