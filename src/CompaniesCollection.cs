/*
 * Collection of Company rows read from Constants.Transport_Companies_uri, with no enrichment step.
 */
using WeddingApp.UI.Utility;

namespace WeddingApp.UI.DTO.Collection
{

    public class CompaniesCollection : AbstractSimpleCollection<Company>
    {
        public CompaniesCollection(AppData data) : base(data, new System.Uri(Constants.Transport_Companies_uri))
        {
        }
    }

}
