/*
 * A puzzle row: its Key plus Code, which puzzle results use.
 */
using WeddingApp.UI.DTO.Enrichment;

namespace WeddingApp.UI.DTO
{

    public class Puzzle : CachedItem<NoEnrichment>
    {
        public string Code { get; set; }
    }

}
