/*
 * Pins the grouping and null rules that the views and queries keep, each on data created under
 * fresh keys. The laptop views count only laptop assets and date each asset by its last change,
 * while the request view splits rows by year and month. The checklist summary keeps weeks and
 * masters apart and averages only the weeks that have rows. Optional columns round-trip as null,
 * and paging and aggregates over nullable prices are traced to exact values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ItLibraryV1.Layer.Ams;
using ItLibraryV1.Layer.SmartForm;
using ItLibraryV1.Model.Ams;
using ItLibraryV1.Model.SmartForm;
using Xunit;
using static ItLibraryV1.Tests.AmsJobTests;

namespace ItLibraryV1.Tests
{
    // The rules that the jobs rest on: how the views group, optional columns, and reads of keys that are not there.
    public class RuleTests
    {
        [Fact]
        public void LaptopViewsGroupBySiteAndMonthOfLastChangeAndCountLaptopsOnly()
        {
            var north = NewKey("S");
            var south = NewKey("S");
            // North gets one asset created in January and one created in January but updated in
            // March; south gets one January asset.
            AddLaptops(new AssetModel { AssetSite = north, AssetStatus = "ACTIVE", CreatedDate = new DateTime(2026, 1, 5) },
                       new AssetModel { AssetSite = north, AssetStatus = "ACTIVE", CreatedDate = new DateTime(2026, 1, 9), UpdatedDate = new DateTime(2026, 3, 1) },
                       new AssetModel { AssetSite = south, AssetStatus = "ACTIVE", CreatedDate = new DateTime(2026, 1, 7) });
            var other = new AssetTypeLayer();
            other.Insert(new AssetTypeModel { AssetTypeCode = north + "-PC", AssetTypeName = "Desktop" });
            other.SaveChanges();
            var assets = new AssetLayer();
            // A Desktop-type asset at north with the same status and month, which the laptop views
            // must leave out.
            assets.Insert(new AssetModel { AssetCode = NewKey("A"), AssetSite = north, AssetTypeCode = north + "-PC", AssetStatus = "ACTIVE", CreatedDate = new DateTime(2026, 1, 5) });
            assets.SaveChange();

            var status = new ViewGraphAssetStatusLayer().Get().Where(v => v.SiteStatus == north || v.SiteStatus == south)
                .OrderBy(v => v.SiteStatus == north ? 0 : 1).ThenBy(v => v.MonthStatus).ToList();
            var population = new ViewGraphLaptopPopulationAllLayer().Get().Where(v => v.AssetSite == north || v.AssetSite == south).ToList();

            // The updated asset counts in March, not January. North therefore gives one row for
            // month 1 and one for month 3, each with 1, and the Desktop asset adds nothing.
            Assert.Equal(new[] { north + ":1:1", north + ":3:1", south + ":1:1" }, status.Select(v => v.SiteStatus + ":" + v.MonthStatus + ":" + v.TotalStatus).ToArray());
            // Population counts north's two laptops, not the Desktop asset.
            Assert.Equal(2, population.Single(v => v.AssetSite == north).TotalPerSite);
            Assert.Equal(1, population.Single(v => v.AssetSite == south).TotalPerSite);
        }

        [Fact]
        public void RequestTotalsSplitByYearAndMonth()
        {
            var site = NewKey("S");
            var layer = new RequestLayer();
            // July 2025, the last day of July 2026 and the first day of August 2026. Each must
            // land in its own row, so neither a year boundary nor a month boundary merges them.
            foreach (var date in new[] { new DateTime(2025, 7, 1), new DateTime(2026, 7, 31), new DateTime(2026, 8, 1) })
                layer.Insert(new RequestModel { RequestId = NewKey("R"), RequestDate = date, RequestSite = site, AssetRecommendation = 1 });
            layer.SaveChanges();

            var rows = new ViewGraphTotalAssetRequestLayer().Get().Where(v => v.KodeST == site)
                .OrderBy(v => v.YearRequest).ThenBy(v => v.MonthRequest).ToList();

            Assert.Equal(new[] { "2025-7:1", "2026-7:1", "2026-8:1" }, rows.Select(v => v.YearRequest + "-" + v.MonthRequest + ":" + v.TotalReq).ToArray());
        }

        [Fact]
        public void ChecklistSummaryKeepsWeeksAndMastersApart()
        {
            // Both masters share the same year and month; only the filled one gets details.
            var filled = NewKey("F31");
            var empty = NewKey("F31");
            var layer = new Form031LogLayer();
            layer.Insert(new Form031LOGMasterModel { IdChecklistFuelComp = filled, ChecklistYear = 2026, ChecklistMonth = 10 });
            layer.Insert(new Form031LOGMasterModel { IdChecklistFuelComp = empty, ChecklistYear = 2026, ChecklistMonth = 10 });
            // Weeks 1 and 3 get one row each, scored 1 and 4. Weeks 2, 4 and 5 get none.
            layer.BulkInsertDetail(new List<Form031LOGDetailModel>
            {
                new Form031LOGDetailModel { IdChecklistFuelCompDetail = filled + "-1", IdChecklistFuelComp = filled, ChecklistWeek = 1, ChecklistValue = 1 },
                new Form031LOGDetailModel { IdChecklistFuelCompDetail = filled + "-3", IdChecklistFuelComp = filled, ChecklistWeek = 3, ChecklistValue = 4 },
            });
            layer.SaveChanges();

            var summaries = new Form031LogLayer().GetSummary().Where(s => s.IdChecklistFuelComp == filled || s.IdChecklistFuelComp == empty).ToList();
            var withRows = summaries.Single(s => s.IdChecklistFuelComp == filled);
            var withoutRows = summaries.Single(s => s.IdChecklistFuelComp == empty);

            // Week counts are the rows per week: 1, 0, 1, 0, 0.
            Assert.Equal(new int?[] { 1, 0, 1, 0, 0 }, new[] { withRows.Week1, withRows.Week2, withRows.Week3, withRows.Week4, withRows.Week5 });
            // The week 1 and week 3 averages are 1 and 4, and week 2 has no rows, so its average
            // is null rather than 0. MonthToDate averages all rows: (1 + 4) / 2 = 2.5.
            Assert.Equal(new decimal?[] { 1m, null, 4m, 2.5m }, new[] { withRows.AverageScoreWeek1, withRows.AverageScoreWeek2, withRows.AverageScoreWeek3, withRows.MonthToDate });
            // A master with no details still gets a summary row, with counts of 0 and a null
            // MonthToDate.
            Assert.Equal(0, withoutRows.Week1);
            Assert.Null(withoutRows.MonthToDate);
        }

        [Fact]
        public void OptionalColumnsLeftNullReadBackAsNull()
        {
            var code = NewKey("A");
            var layer = new AssetLayer();
            // Only the key is set.
            layer.Insert(new AssetModel { AssetCode = code });
            layer.SaveChange();

            // The AssetSite == null condition must match the stored null.
            var asset = new AssetLayer().Get().Single(a => a.AssetCode == code && a.AssetSite == null);

            Assert.Null(asset.AssetPrice);
            Assert.Null(asset.AssetCondition);
            Assert.Null(asset.CreatedDate);
        }

        [Fact]
        public void AssetRegisterPagesInOrderAndTotalsPerSite()
        {
            var site = NewKey("S");
            AddLaptops(new AssetModel { AssetCode = site + "-1", AssetSite = site, AssetPrice = 100m, CreatedDate = new DateTime(2026, 1, 1) },
                       new AssetModel { AssetCode = site + "-2", AssetSite = site, AssetPrice = 300m, CreatedDate = new DateTime(2026, 2, 1) },
                       new AssetModel { AssetCode = site + "-3", AssetSite = site });
            var assets = new AssetLayer().Get().Where(a => a.AssetSite == site);

            // Prices are 300 for "-2", 100 for "-1" and null for "-3". The expected page needs the
            // null after both prices in descending order (-2, -1, -3), so skipping one leaves -1
            // and -3.
            var page = assets.OrderByDescending(a => a.AssetPrice).ThenBy(a => a.AssetCode).Skip(1).Take(2).Select(a => a.AssetCode).ToArray();
            var totals = assets.GroupBy(a => a.AssetSite)
                .Select(g => new { Count = g.Count(), Sum = g.Sum(a => a.AssetPrice), Last = g.Max(a => a.CreatedDate), Average = g.Average(a => a.AssetPrice) })
                .Single();

            Assert.Equal(new[] { site + "-1", site + "-3" }, page);
            // Count includes the asset with no price, while Sum and Average skip its null: 400,
            // and 400 / 2 = 200 rather than 400 / 3.
            Assert.Equal(3, totals.Count);
            Assert.Equal(400m, totals.Sum);
            Assert.Equal(new DateTime(2026, 2, 1), totals.Last);
            Assert.Equal(200m, totals.Average);
            var cutoff = new DateTime(2026, 1, 15, 0, 0, 0, DateTimeKind.Utc);
            // Only "-2" (1 February) is after 15 January, and the null date does not count. The
            // count of 1 holds only if the cutoff's Utc Kind does not shift the comparison.
            Assert.Equal(1, assets.Count(a => a.CreatedDate > cutoff));
        }
    }
}
