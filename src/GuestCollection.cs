/*
 * Collection of Guest rows read from Constants.GuestList_Guests_uri, with no enrichment step.
 */
using WeddingApp.UI.Utility;

namespace WeddingApp.UI.DTO.Collection
{
    public class GuestCollection : AbstractSimpleCollection<Guest>
    {
        public GuestCollection(AppData data) : base(data, new System.Uri(Constants.GuestList_Guests_uri))
        {
        }
    }
}
