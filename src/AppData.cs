using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using CsvHelper;
using CsvHelper.Configuration;

namespace WeddingApp.UI.Utility
{

    /// <summary>
    /// What the app hands every collection: its HttpClient and the folder that caches live in.
    /// </summary>
    public class AppData
    {
        public HttpClient Client { get; private set; }

        public string CacheFolder { get; private set; }

        public AppData(HttpClient client, string cacheFolder)
        {
            Client = client;
            CacheFolder = cacheFolder;
        }

        /// <summary>
        /// One T a row, columns matched to T's properties by name; extra or missing columns are no error.
        /// </summary>
        public async Task<List<T>> ReadCsvAsync<T>(Uri uri)
        {
            var text = await Client.GetStringAsync(uri);
            var config = new CsvConfiguration(CultureInfo.InvariantCulture)
            {
                HeaderValidated = null,
                MissingFieldFound = null
            };
            using (var csv = new CsvReader(new StringReader(text), config))
            {
                return csv.GetRecords<T>().ToList();
            }
        }
    }

}
