/*
 * A moment row: only the inherited Key, with empty NoEnrichment.
 */
using WeddingApp.UI.DTO.Enrichment;

namespace WeddingApp.UI.DTO
{

    public class Moment : CachedItem<NoEnrichment>
    {
    }

}
