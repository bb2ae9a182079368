/*
 * A guest row: only the inherited Key, with empty NoEnrichment.
 */
using WeddingApp.UI.DTO.Enrichment;

namespace WeddingApp.UI.DTO
{

    public class Guest : CachedItem<NoEnrichment>
    {
    }

}
