/*
 * Exposes FormRef007Smaps from a SmartFormContext as a read-only, no-tracking query; there are no
 * write methods, and the query runs only when enumerated.
 */
using ItLibraryV1.Model;
using ItLibraryV1.Model.SmartForm;
using System.Linq;
using System.Web;

namespace ItLibraryV1.Layer.SmartForm
{
    public class FormRef007SmapLayer
    {
        private SmartFormContext _ctx;
        public FormRef007SmapLayer()
        {
            _ctx = new SmartFormContext();
        }

        public FormRef007SmapLayer(SmartFormContext ctx)
        {
            _ctx = ctx;
        }

        public IQueryable<FormRef007SmapModel> Get()
        {
            return _ctx.FormRef007Smaps
                   .AsNoTracking();
        }

    }
}
