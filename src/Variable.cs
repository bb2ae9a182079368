/*
 * A variable row: its Key and the Value text it maps to.
 */
using WeddingApp.UI.DTO.Enrichment;

namespace WeddingApp.UI.DTO
{

    public class Variable : CachedItem<NoEnrichment>
    {
        public string Value { get; set; }
    }

}
