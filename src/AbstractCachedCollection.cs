/*
 * Keeps a keyed set of items in memory and in a JSON file in the cache folder. Items are refetched
 * from the subclass's source once older than one interval and re-enriched on a second, longer
 * default interval. Subclasses supply FetchItemsAsync and EnrichItemAsync, and RefreshAsync drives
 * both and is the only place the timestamps change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using WeddingApp.UI.Utility;

namespace WeddingApp.UI.DTO.Collection
{

    public abstract class AbstractCachedCollection<I, E> where I : CachedItem<E>
    {
        public static readonly TimeSpan REFRESH_DEFAULT = TimeSpan.FromHours(1);
        public static readonly TimeSpan ENRICHMENT_DEFAULT = TimeSpan.FromDays(1);

        protected AppData data;

        readonly TimeSpan refresh;
        readonly TimeSpan enrichmentRefresh;
        /// <summary>
        /// Set by the first RefreshAsync, so the JSON file is read at most once per instance and
        /// later calls trust the in-memory state.
        /// </summary>
        bool loaded;
        DateTime fetched;
        DateTime enriched;

        protected AbstractCachedCollection(AppData data, TimeSpan? refresh = null, TimeSpan? enrichmentRefresh = null)
        {
            this.data = data;
            this.refresh = refresh ?? REFRESH_DEFAULT;
            this.enrichmentRefresh = enrichmentRefresh ?? ENRICHMENT_DEFAULT;
            Items = new Dictionary<string, I>();
        }

        public Dictionary<string, I> Items { get; protected set; }

        public virtual string StorageKey
        {
            get { return GetType().Name; }
        }

        public abstract Task<Dictionary<string, I>> FetchItemsAsync();

        public abstract Task<I> EnrichItemAsync(I item);

        /// <summary>
        /// Loads the stored items on the first call, fetches and enriches what is out of date, then stores them.
        /// </summary>
        public async Task RefreshAsync()
        {
            // Escaping keeps each storage key a single file name inside the cache folder.
            var path = Path.Combine(data.CacheFolder, Uri.EscapeDataString(StorageKey) + ".json");
            if (!loaded && File.Exists(path))
            {
                var stored = JsonNode.Parse(File.ReadAllText(path));
                Items = stored["Items"].Deserialize<Dictionary<string, I>>();
                fetched = stored["Fetched"].GetValue<DateTime>();
                enriched = stored["Enriched"].GetValue<DateTime>();
            }
            loaded = true;

            // An empty set always fetches. With the one-hour default, items fetched at 10:00 are
            // kept at 10:59 and refetched at 11:00, since the test is >=. A zero interval
            // refetches on every call.
            var fetchedNow = Items.Count == 0 || DateTime.UtcNow - fetched >= refresh;
            if (fetchedNow)
            {
                Items = await FetchItemsAsync();
                fetched = DateTime.UtcNow;
            }
            if (fetchedNow || DateTime.UtcNow - enriched >= enrichmentRefresh)
            {
                // A fresh fetch is always enriched. The keys are snapshotted so each value can be
                // replaced while looping, one awaited call at a time.
                foreach (var key in Items.Keys.ToList())
                {
                    Items[key] = await EnrichItemAsync(Items[key]);
                }
                enriched = DateTime.UtcNow;
            }

            Directory.CreateDirectory(data.CacheFolder);
            var store = new JsonObject
            {
                ["Fetched"] = fetched,
                ["Enriched"] = enriched,
                ["Items"] = JsonSerializer.SerializeToNode(Items)
            };
            // The file is rewritten on every call, even when nothing was fetched or enriched.
            File.WriteAllText(path, store.ToJsonString());
        }
    }

}
