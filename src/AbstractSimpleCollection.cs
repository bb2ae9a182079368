/*
 * Base class for remote CSV collections whose items need no enrichment. EnrichItemAsync attaches a
 * new NoEnrichment to the item and returns that same instance.
 */
using System;
using System.Threading.Tasks;
using WeddingApp.UI.DTO.Enrichment;
using WeddingApp.UI.Utility;

namespace WeddingApp.UI.DTO.Collection
{

    public abstract class AbstractSimpleCollection<I> : AbstractRemoteCsvCollection<I,NoEnrichment> where I : CachedItem<NoEnrichment>
    {

        protected AbstractSimpleCollection(AppData data, System.Uri sourceUri, TimeSpan? refresh = null, TimeSpan? enrichmentRefresh =null) : base(data, sourceUri, refresh, enrichmentRefresh)
        {
        }

        /// <summary>
        /// Nothing is awaited, so the task finishes at once.
        /// </summary>
        public override async Task<I> EnrichItemAsync(I item)
        {
            item.Enrichment = new NoEnrichment();
            return item;
        }

    }

}
