/*
 * Collection of Venue rows read from Constants.Directions_Venues_uri, with no enrichment step.
 */
using WeddingApp.UI.Utility;

namespace WeddingApp.UI.DTO.Collection
{
    public class VenueCollection : AbstractSimpleCollection<Venue>
    {
        public VenueCollection(AppData data) : base(data, new System.Uri(Constants.Directions_Venues_uri))
        {
        }
    }
}
