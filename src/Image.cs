/*
 * An image row: its Key plus Src, read from the Src column.
 */
using WeddingApp.UI.DTO.Enrichment;

namespace WeddingApp.UI.DTO
{

    public class Image : CachedItem<ImageEnrichment>
    {
        public string Src { get; set; }
    }

}
