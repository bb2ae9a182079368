using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WeddingApp.UI.Utility;

namespace WeddingApp.UI.DTO.Collection
{

    public abstract class AbstractRemoteCsvCollection<I, E> : AbstractCachedCollection<I,E> where I : CachedItem<E>
    {

        protected System.Net.Http.HttpClient client { get { return data.Client; } }

        public System.Uri SourceUri { get; protected set; }

        protected AbstractRemoteCsvCollection(AppData data, System.Uri sourceUri, TimeSpan? refresh = null, TimeSpan? enrichmentRefresh = null) : base(data, refresh, enrichmentRefresh)
        {
            SourceUri = sourceUri;
        }

        public override async Task<Dictionary<string, I>> FetchItemsAsync()
        {
            var dataResult = await data.ReadCsvAsync<I>(SourceUri);
            foreach (var item in dataResult){
                // Blank keys get a fresh GUID so each one is unique; ToDictionary still throws if
                // two rows share the same non-blank Key.
                if(string.IsNullOrWhiteSpace( item.Key)){
                    item.Key = Guid.NewGuid().ToString();
                }
            }
            Console.WriteLine($"Retrieved {dataResult.Count()} of {typeof(I).Name}");

            return dataResult.ToDictionary(i => i.Key);

        }
    }

}
