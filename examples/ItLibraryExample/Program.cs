/*
 * Creates a laptop type and a brand, registers three laptops across two sites, changes one to IN
 * REPAIR, and prints the list, the reread status and the per-site population rows. It then stores
 * a checklist master with three weekly detail rows and prints its summary. Each write calls
 * Insert, Update or BulkInsertDetail on a layer and then that layer's save method. Each read goes
 * through a fresh layer instance. Every key carries the run stamp, so the filters on typeCode and
 * checklistId limit the output to this run's rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ItLibraryV1.Layer.Ams;
using ItLibraryV1.Layer.SmartForm;
using ItLibraryV1.Model.Ams;
using ItLibraryV1.Model.SmartForm;

namespace ItLibraryExample
{
    // What a caller of ItLibraryV1 does: registers laptops at two sites and reads the population graph, then
    // files an FM-LOG-031 checklist and reads its monthly summary. Each run uses keys of its own.
    public static class Program
    {
        public static void Main()
        {
            // Ten digits of month, day, hour, minute and second; two runs started within the same
            // second would build identical keys.
            var run = DateTime.Now.ToString("MMddHHmmss");
            var typeCode = "LPT-" + run;

            var types = new AssetTypeLayer();
            types.Insert(new AssetTypeModel { AssetTypeCode = typeCode, AssetTypeName = "Laptop" });
            types.SaveChanges();
            var brands = new AssetMerkLayer();
            brands.Insert(new AssetMerkModel { AssetMerkCode = "LNV-" + run, AssetMerkName = "Lenovo" });
            brands.SaveChanges();

            var sites = new[] { "JKT-" + run, "BPN-" + run };
            var assets = new AssetLayer();
            // i % 2 alternates the sites, so laptops 0 and 2 go to the JKT site and laptop 1 goes
            // to BPN, giving two and one per site.
            for (var i = 0; i < 3; i++)
            {
                assets.Insert(new AssetModel
                {
                    AssetCode = "NB-" + run + "-" + i, AssetName = "ThinkPad " + i, AssetTypeCode = typeCode, AssetMerk = "LNV-" + run,
                    AssetSite = sites[i % 2], AssetStatus = "ACTIVE", CreatedDate = DateTime.Now
                });
            }
            assets.SaveChange();

            Console.WriteLine("Laptops registered:");
            var laptops = new AssetLayer().Get().Where(a => a.AssetTypeCode == typeCode).OrderBy(a => a.AssetCode).ToList();
            foreach (var laptop in laptops)
                Console.WriteLine("  {0}  {1}  at {2}  {3}", laptop.AssetCode, laptop.AssetName, laptop.AssetSite, laptop.AssetStatus);

            // laptops is sorted by AssetCode, so index 0 is the laptop whose code ends in -0,
            // which sits at JKT.
            var updated = laptops[0];
            updated.AssetStatus = "IN REPAIR";
            updated.UpdatedDate = DateTime.Now;
            assets = new AssetLayer();
            assets.Update(updated);
            assets.SaveChange();
            // Single throws unless exactly one asset has this code, so this line also checks that
            // the code stayed unique.
            Console.WriteLine("Updated {0}: {1}", updated.AssetCode, new AssetLayer().Get().Single(a => a.AssetCode == updated.AssetCode).AssetStatus);

            Console.WriteLine("Laptop population:");
            foreach (var row in new ViewGraphLaptopPopulationAllLayer().Get().Where(v => v.AssetTypeCode == typeCode).OrderBy(v => v.AssetSite).ToList())
                Console.WriteLine("  {0}: {1}", row.AssetSite, row.TotalPerSite);

            var checklistId = "FM031-" + run;
            var checklists = new Form031LogLayer();
            checklists.Insert(new Form031LOGMasterModel { IdChecklistFuelComp = checklistId, ChecklistYear = DateTime.Now.Year, ChecklistMonth = DateTime.Now.Month, ChecklistBy = "LOG01", ChecklistDate = DateTime.Now });
            // The details point to the master through IdChecklistFuelComp and put two rows, scored
            // 4 and 3, in week 1 and one row, scored 5, in week 2.
            checklists.BulkInsertDetail(new List<Form031LOGDetailModel>
            {
                new Form031LOGDetailModel { IdChecklistFuelCompDetail = checklistId + "-1", IdChecklistFuelComp = checklistId, ChecklistWeek = 1, IdQuestionaire = "Q1", ChecklistValue = 4 },
                new Form031LOGDetailModel { IdChecklistFuelCompDetail = checklistId + "-2", IdChecklistFuelComp = checklistId, ChecklistWeek = 1, IdQuestionaire = "Q2", ChecklistValue = 3 },
                new Form031LOGDetailModel { IdChecklistFuelCompDetail = checklistId + "-3", IdChecklistFuelComp = checklistId, ChecklistWeek = 2, IdQuestionaire = "Q1", ChecklistValue = 5 },
            });
            checklists.SaveChanges();

            var summary = new Form031LogLayer().GetSummary().Single(s => s.IdChecklistFuelComp == checklistId);
            Console.WriteLine("FM-LOG-031 {0} ({1}/{2}): week 1 {3} rows, average {4:0.00}; week 2 {5} rows, average {6:0.00}; month to date {7:0.00}",
                summary.IdChecklistFuelComp, summary.ChecklistMonth, summary.ChecklistYear, summary.Week1, summary.AverageScoreWeek1,
                summary.Week2, summary.AverageScoreWeek2, summary.MonthToDate);
        }
    }
}
