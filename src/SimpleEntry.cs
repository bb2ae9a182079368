/*
 * A key and text value pair, with no enrichment data.
 */
using WeddingApp.UI.DTO.Enrichment;

namespace WeddingApp.UI.DTO
{

    public class SimpleEntry : CachedItem<NoEnrichment>
    {
        public string Value { get; set; }
    }

}
