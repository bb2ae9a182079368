namespace WeddingApp.UI.DTO
{

    /// <summary>
    /// Base of every row: its key and the extra data that enrichment adds.
    /// </summary>
    public abstract class CachedItem<E>
    {
        public string Key { get; set; }

        public E Enrichment { get; set; }
    }

}
