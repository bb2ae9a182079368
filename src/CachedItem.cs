/*
 * Cached row base: its dictionary key and enrichment data of type E.
 */
namespace WeddingApp.UI.DTO
{

    public abstract class CachedItem<E>
    {
        public string Key { get; set; }

        public E Enrichment { get; set; }
    }

}
