/*
 * Collection of Moment rows read from Constants.Schedule_Moments_uri, with no enrichment step.
 */
using WeddingApp.UI.Utility;

namespace WeddingApp.UI.DTO.Collection
{

    public class MomentCollection : AbstractSimpleCollection<Moment>
    {
        public MomentCollection(AppData data) : base(data, new System.Uri(Constants.Schedule_Moments_uri))
        {
        }
    }

}
