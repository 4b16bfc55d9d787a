/*
 * Exercises each AMS layer end to end against the database: insert, save, read back, update,
 * delete, and check what was stored. Every test builds its keys or site codes with NewKey and
 * filters each read by them, so rows left by other tests or earlier runs never reach an assertion.
 * AddLaptops is the shared setup, also imported by RuleTests: it saves a fresh asset type and then
 * the given assets under it. The graph tests read the summary views through their layers and also
 * straight from AmsContext sets, and expect the same counts both ways.
 */
using System;
using System.Linq;
using ItLibraryV1.Layer.Ams;
using ItLibraryV1.Model;
using ItLibraryV1.Model.Ams;
using Xunit;

namespace ItLibraryV1.Tests
{
    // One test per AMS job that the layers do, through the layers as their callers create them.
    public class AmsJobTests
    {
        /// <summary>
        /// Appends the first 12 hex digits of a new GUID, so NewKey("S") gives a 13-character
        /// string. Tests filter on these values, so each test sees only the rows it made.
        /// </summary>
        public static string NewKey(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        // Registers a type named 'Laptop' and the given assets of it; returns the type code.
        public static string AddLaptops(params AssetModel[] assets)
        {
            // The type is inserted and saved in its own batch before any asset carries its code.
            var typeCode = NewKey("LPT");
            var types = new AssetTypeLayer();
            types.Insert(new AssetTypeModel { AssetTypeCode = typeCode, AssetTypeName = "Laptop" });
            types.SaveChanges();
            var layer = new AssetLayer();
            foreach (var asset in assets)
            {
                // Only null codes are filled in. A caller that sets its own AssetCode (such as
                // site + "-1") or AssetTypeCode keeps it; the others get a fresh "A" key and this
                // call's type.
                asset.AssetCode = asset.AssetCode ?? NewKey("A");
                asset.AssetTypeCode = asset.AssetTypeCode ?? typeCode;
                layer.Insert(asset);
            }
            // All the assets are stored by one SaveChange call. The returned type code lets
            // callers pick out this batch's view rows.
            layer.SaveChange();
            return typeCode;
        }

        [Fact]
        public void AssetRegisterWithMovementLog()
        {
            var site = NewKey("S");
            // The two-decimal price and the time with seconds are compared below, to check that
            // both round-trip unchanged.
            AddLaptops(new AssetModel { AssetCode = site + "-1", AssetSite = site, AssetPrice = 1500.25m, AssetCondition = true, CreatedDate = new DateTime(2026, 3, 4, 5, 6, 7) },
                       new AssetModel { AssetCode = site + "-2", AssetSite = site, AssetStatus = "ACTIVE" });
            var layer = new AssetLayer();

            // Ordering by code picks site + "-1", the asset that carries the price and the date.
            var asset = layer.Get().Where(a => a.AssetSite == site).OrderBy(a => a.AssetCode).First();
            Assert.Equal(1500.25m, asset.AssetPrice);
            Assert.Equal(new DateTime(2026, 3, 4, 5, 6, 7), asset.CreatedDate);

            // The update and the new log row are queued on the same layer and stored together by
            // the one SaveChange below.
            asset.AssetUsedBy = "EMP01";
            layer.Update(asset);
            layer.InsertLog(new AssetLogModel { IdAssetLog = NewKey("L"), AssetCode = asset.AssetCode, AssetLastSite = site, AssetLastUser = "EMP01" });
            layer.SaveChange();
            // The change is read back through a new AssetLayer, so the check does not rest on the
            // object this layer already holds.
            Assert.Equal("EMP01", new AssetLayer().Get().Single(a => a.AssetCode == asset.AssetCode).AssetUsedBy);
            Assert.Equal("EMP01", layer.GetLog().Single(l => l.AssetCode == asset.AssetCode).AssetLastUser);

            // Deleting "-1" must leave only "-2" at the site.
            layer.Delete(asset);
            layer.SaveChange();
            Assert.Equal(new[] { site + "-2" }, layer.Get().Where(a => a.AssetSite == site).Select(a => a.AssetCode).ToArray());
        }

        [Fact]
        public void AssetLog()
        {
            var code = NewKey("A");
            var layer = new AssetLogLayer();
            layer.Insert(new AssetLogModel { IdAssetLog = code + "-1", AssetCode = code, AssetLastLocation = "Office" });
            layer.Insert(new AssetLogModel { IdAssetLog = code + "-2", AssetCode = code, AssetLastLocation = "Pit" });
            layer.SaveChanges();

            // A new layer reads both rows. One SaveChanges then stores the edit of "-1" and the
            // removal of "-2", leaving "Warehouse" as the code's only location.
            layer = new AssetLogLayer();
            var log = layer.Get().Single(l => l.IdAssetLog == code + "-1");
            log.AssetLastLocation = "Warehouse";
            layer.Update(log);
            layer.Delete(layer.Get().Single(l => l.IdAssetLog == code + "-2"));
            layer.SaveChanges();

            Assert.Equal(new[] { "Warehouse" }, new AssetLogLayer().Get().Where(l => l.AssetCode == code).Select(l => l.AssetLastLocation).ToArray());
        }

        [Fact]
        public void AssetTypes()
        {
            var code = NewKey("T");
            var layer = new AssetTypeLayer();
            layer.Insert(new AssetTypeModel { AssetTypeCode = code, AssetTypeName = "Printer" });
            layer.SaveChanges();
            // Matches on a prefix and a substring, so the query's string functions are exercised
            // as well as equality.
            Assert.True(layer.Get().Any(t => t.AssetTypeCode.StartsWith(code) && t.AssetTypeName.Contains("rint")));

            layer = new AssetTypeLayer();
            // Update gets a new object holding only the key and a new name, not one read from the
            // database. The row with that key must take the name "Scanner".
            layer.Update(new AssetTypeModel { AssetTypeCode = code, AssetTypeName = "Scanner" });
            layer.SaveChanges();
            Assert.Equal("Scanner", new AssetTypeLayer().Get().Single(t => t.AssetTypeCode == code).AssetTypeName);

            layer = new AssetTypeLayer();
            // Delete likewise gets an object carrying only the key.
            layer.Delete(new AssetTypeModel { AssetTypeCode = code });
            layer.SaveChanges();
            Assert.False(layer.Get().Any(t => t.AssetTypeCode == code));
        }

        [Fact]
        public void AssetBrands()
        {
            var code = NewKey("M");
            var layer = new AssetMerkLayer();
            layer.Insert(new AssetMerkModel { AssetMerkCode = code, AssetMerkName = "Lenovo" });
            layer.SaveChanges();
            layer = new AssetMerkLayer();
            // Brands use the same key-only update and delete as asset types.
            layer.Update(new AssetMerkModel { AssetMerkCode = code, AssetMerkName = "Dell" });
            layer.SaveChanges();
            Assert.Equal("Dell", new AssetMerkLayer().Get().Single(m => m.AssetMerkCode == code).AssetMerkName);

            layer = new AssetMerkLayer();
            layer.Delete(new AssetMerkModel { AssetMerkCode = code });
            layer.SaveChanges();
            Assert.Equal(0, layer.Get().Count(m => m.AssetMerkCode == code));
        }

        [Fact]
        public void AssetRequestsWithApprovalDetail()
        {
            var id = NewKey("R");
            var layer = new RequestLayer();
            layer.Insert(new RequestModel { RequestId = id, RequestNumber = "REQ/" + id, RequestDate = new DateTime(2026, 5, 1), RequestSite = "BSS" });
            // The request and its detail are stored in one batch.
            layer.InsertDetail(new RequestDetailModel { RequestDetailId = id + "-D", RequestId = id });
            layer.SaveChanges();

            layer = new RequestLayer();
            var detail = layer.GetDetail().Single(d => d.RequestId == id);
            detail.ApprovalDept = true;
            detail.ApprovalDeptBy = "HEAD01";
            layer.UpdateDetail(detail);
            var request = layer.Get().Single(r => r.RequestId == id);
            request.IsItProcessed = true;
            request.AssetRecommendation = 1;
            layer.Update(request);
            layer.SaveChanges();

            var approved = new RequestLayer().GetDetail().Single(d => d.RequestId == id && d.ApprovalDept == true);
            Assert.Equal("HEAD01", approved.ApprovalDeptBy);
            // ApprovalPm was never set, so it must stay null after the department approval is
            // saved.
            Assert.Null(approved.ApprovalPm);
            Assert.Equal(1, new RequestLayer().Get().Single(r => r.RequestId == id && r.IsItProcessed == true).AssetRecommendation);

            layer = new RequestLayer();
            // The detail is deleted before its request, in the same batch. The final check expects
            // neither row to remain.
            layer.DeleteDetail(approved);
            layer.Delete(request);
            layer.SaveChanges();
            Assert.False(layer.Get().Any(r => r.RequestId == id) || layer.GetDetail().Any(d => d.RequestId == id));
        }

        [Fact]
        public void Standardization()
        {
            var site = NewKey("S");
            var layer = new StandardizationLayer();
            // The two standards differ only by department and spec. The lookup by type,
            // department, level and site must therefore find exactly one.
            layer.Insert(new StandardizationModel { IdStandardization = site + "-1", AssetTypeCode = "LPT", StandardDept = "IT", StandardLevel = "4", StandardSite = site, StandardSpec = "16GB" });
            layer.Insert(new StandardizationModel { IdStandardization = site + "-2", AssetTypeCode = "LPT", StandardDept = "HR", StandardLevel = "4", StandardSite = site, StandardSpec = "8GB" });
            layer.SaveChanges();

            layer = new StandardizationLayer();
            var it = layer.Get().Single(s => s.AssetTypeCode == "LPT" && s.StandardDept == "IT" && s.StandardLevel == "4" && s.StandardSite == site);
            it.StandardSpec = "32GB";
            layer.Update(it);
            layer.Delete(layer.Get().Single(s => s.IdStandardization == site + "-2"));
            layer.SaveChanges();

            // After IT is edited to "32GB" and HR is removed, only one spec is left for the site.
            Assert.Equal(new[] { "32GB" }, new StandardizationLayer().Get().Where(s => s.StandardSite == site).Select(s => s.StandardSpec).ToArray());
        }

        [Fact]
        public void AssetHandout()
        {
            var id = NewKey("H");
            var layer = new AssetHandoutLayer();
            layer.Insert(new AssetHandoutModel { IdAssetHandout = id, AssetHandoutNumber = "HO/" + id, AssetCode = "A1", AssetHandoutDate = new DateTime(2026, 6, 1) });
            layer.SaveChanges();

            layer = new AssetHandoutLayer();
            var handout = layer.Get().Single(h => h.IdAssetHandout == id);
            handout.IsUserAccepted = true;
            handout.UserAcceptedBy = "EMP02";
            layer.Update(handout);
            layer.SaveChanges();

            var accepted = new AssetHandoutLayer().Get().Single(h => h.IdAssetHandout == id);
            Assert.True(accepted.IsUserAccepted);
            // The handout date must survive an update that changes only the acceptance fields.
            Assert.Equal(new DateTime(2026, 6, 1), accepted.AssetHandoutDate);
        }

        [Fact]
        public void AssetBreakdownReports()
        {
            var id = NewKey("B");
            var layer = new AssetBreakdownLayer();
            layer.Insert(new AssetBreakdownModel { IdBreakdown = id, AssetCode = "A1", BreakdownDesc = "Screen broken", ReportedSite = "BSS" });
            layer.SaveChanges();

            layer = new AssetBreakdownLayer();
            var report = layer.Get().Single(b => b.IdBreakdown == id);
            report.IsAccepted = true;
            report.AcceptedBy = "IT01";
            layer.Update(report);
            layer.SaveChanges();
            // The IsAccepted filter finds the report only if the accept flag and AcceptedBy were
            // both stored.
            Assert.Equal("IT01", new AssetBreakdownLayer().Get().Single(b => b.IdBreakdown == id && b.IsAccepted == true).AcceptedBy);

            layer = new AssetBreakdownLayer();
            layer.Delete(report);
            layer.SaveChanges();
            // FirstOrDefault yields null once the row is gone.
            Assert.Null(layer.Get().FirstOrDefault(b => b.IdBreakdown == id));
        }

        [Fact]
        public void GraphLaptopStatus()
        {
            var site = NewKey("S");
            // Two ACTIVE laptops and one BROKEN laptop, all created in February 2026, at one new
            // site.
            AddLaptops(new AssetModel { AssetSite = site, AssetStatus = "ACTIVE", CreatedDate = new DateTime(2026, 2, 10) },
                       new AssetModel { AssetSite = site, AssetStatus = "ACTIVE", CreatedDate = new DateTime(2026, 2, 20) },
                       new AssetModel { AssetSite = site, AssetStatus = "BROKEN", CreatedDate = new DateTime(2026, 2, 5) });

            var rows = new ViewGraphAssetStatusLayer().Get().Where(v => v.SiteStatus == site && v.YearStatus == 2026 && v.MonthStatus == 2)
                .OrderBy(v => v.StatusCode).ToList();

            // The view counts assets per status for the site, year and month. February gives
            // ACTIVE 2 and BROKEN 1; ordering by StatusCode puts ACTIVE first.
            Assert.Equal(new[] { "ACTIVE:2", "BROKEN:1" }, rows.Select(v => v.StatusCode + ":" + v.TotalStatus).ToArray());
            Assert.Equal("BROKEN", rows[1].StatusDesc);
            // The context's own set tracks what it reads: the view's key must tell its rows apart.
            Assert.Equal(new[] { "ACTIVE:2", "BROKEN:1" }, new AmsContext().ViewGraphAssetLaptopStatuses.Where(v => v.SiteStatus == site)
                .OrderBy(v => v.StatusCode).ToList().Select(v => v.StatusCode + ":" + v.TotalStatus).ToArray());
        }

        [Fact]
        public void GraphLaptopPopulation()
        {
            var site = NewKey("S");
            // Three laptops under one type. A second AddLaptops call then adds a fourth under a
            // new type at the same site.
            var type = AddLaptops(new AssetModel { AssetSite = site }, new AssetModel { AssetSite = site }, new AssetModel { AssetSite = site });

            var other = AddLaptops(new AssetModel { AssetSite = site });

            var row = new ViewGraphLaptopPopulationAllLayer().Get().Single(v => v.AssetSite == site && v.AssetTypeCode == type);

            Assert.Equal(type, row.AssetTypeCode);
            // The row for the first type counts only its three assets, not the fourth asset at the
            // site.
            Assert.Equal(3, row.TotalPerSite);
            // Read straight from the context set, this site's two rows must still come back with
            // their own totals: 3 for the first type and 1 for the other.
            var tracked = new AmsContext().ViewGraphLaptopPopulationAlls.Where(v => v.AssetSite == site).ToList();
            Assert.Equal(new int?[] { 3, 1 }, new[] { tracked.Single(v => v.AssetTypeCode == type).TotalPerSite, tracked.Single(v => v.AssetTypeCode == other).TotalPerSite });
        }

        [Fact]
        public void GraphAssetRequests()
        {
            var site = NewKey("S");
            var layer = new RequestLayer();
            // Three July 2026 requests at one site, with recommendations 1, 1 and 2.
            foreach (var recommendation in new[] { 1, 1, 2 })
                layer.Insert(new RequestModel { RequestId = NewKey("R"), RequestDate = new DateTime(2026, 7, 15), RequestSite = site, AssetRecommendation = recommendation });
            layer.SaveChanges();

            var rows = new ViewGraphTotalAssetRequestLayer().Get().Where(v => v.KodeST == site && v.YearRequest == 2026 && v.MonthRequest == 7)
                .OrderBy(v => v.AssetRecommendation).ToList();

            // Grouped per recommendation, July gives recommendation 1 twice and recommendation 2
            // once.
            Assert.Equal(new[] { "1:2", "2:1" }, rows.Select(v => v.AssetRecommendation + ":" + v.TotalReq).ToArray());
            // The context set must give the same two totals as the layer.
            Assert.Equal(new[] { "1:2", "2:1" }, new AmsContext().ViewGraphAssetRequestTotals.Where(v => v.KodeST == site)
                .OrderBy(v => v.AssetRecommendation).ToList().Select(v => v.AssetRecommendation + ":" + v.TotalReq).ToArray());
        }
    }
}
