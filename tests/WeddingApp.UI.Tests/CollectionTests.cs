/*
 * Tests the collections against canned CSV text. The test class is itself the HTTP handler,
 * answering each request from the files dictionary by absolute URI and counting requests. xUnit
 * builds a new instance per test, so each test gets its own temporary folder and a zero count.
 * Collections made within one test share that folder and see each other's cache files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using WeddingApp.UI.DTO;
using WeddingApp.UI.DTO.Collection;
using WeddingApp.UI.DTO.Enrichment;
using WeddingApp.UI.Utility;
using Xunit;

namespace WeddingApp.UI.Tests
{

    public class CollectionTests : HttpMessageHandler
    {
        readonly Dictionary<string, string> files = new Dictionary<string, string>();
        readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        int requests;

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            requests++;
            // A URI not put in files throws KeyNotFoundException from the dictionary.
            return Task.FromResult(new HttpResponseMessage { Content = new StringContent(files[request.RequestUri.AbsoluteUri]) });
        }

        AppData Data()
        {
            // disposeHandler false keeps this handler usable after any client made here is
            // disposed.
            return new AppData(new HttpClient(this, false), folder);
        }

        class ZeroRefreshCollection : AbstractSimpleCollection<Variable>
        {
            /// <summary>
            /// Passes a zero interval, so each RefreshAsync refetches, as the request count in
            /// CacheIsReusedWithinItsInterval shows.
            /// </summary>
            public ZeroRefreshCollection(AppData data) : base(data, new Uri(Constants.Variables_uri), TimeSpan.Zero)
            {
            }
        }

        [Fact]
        public async Task VariablesAreKeyedAndEnriched()
        {
            // The second row has an empty key and is expected to receive a generated GUID key.
            files[Constants.Variables_uri] = "Key,Value\nTitle,Our Wedding\n,Unnamed\n";
            var variables = new VariableCollection(Data());
            await variables.RefreshAsync();
            Assert.Equal("Our Wedding", variables.Items[VariableCollection.KEY_TITLE].Value);
            Assert.True(Guid.TryParse(variables.Items.Values.Single(v => v.Value == "Unnamed").Key, out _));
            Assert.All(variables.Items.Values, v => Assert.IsType<NoEnrichment>(v.Enrichment));

            // Duplicate keys must fail with ArgumentException. A zero-interval collection is used
            // so the new CSV is really fetched.
            files[Constants.Variables_uri] = "Key,Value\nTitle,A\nTitle,B\n";
            await Assert.ThrowsAsync<ArgumentException>(() => new ZeroRefreshCollection(Data()).RefreshAsync());
        }

        [Fact]
        public async Task CacheIsReusedWithinItsInterval()
        {
            files[Constants.Variables_uri] = "Key,Value\nTitle,Our Wedding\n";
            await new VariableCollection(Data()).RefreshAsync();
            var reloaded = new VariableCollection(Data());
            await reloaded.RefreshAsync();
            // The second instance is expected to read the file left by the first and, being within
            // the hour, make no request.
            Assert.Equal(1, requests);
            Assert.Equal("Our Wedding", reloaded.Items["Title"].Value);

            await new ZeroRefreshCollection(Data()).RefreshAsync();
            await new ZeroRefreshCollection(Data()).RefreshAsync();
            // Each zero-interval refresh fetched once, taking the count from 1 to 3.
            Assert.Equal(3, requests);
        }

        [Fact]
        public async Task ContentFilesKeepTheirOwnItems()
        {
            foreach (var name in new[] { "a", "b", "a", "b" })
            {
                files[Constants.Base_uri + name] = "Key,Value\nWelcome," + name;
                await new ContentCollection(Data(), new Uri(Constants.Base_uri + name)).RefreshAsync();
            }
            var a = new ContentCollection(Data(), new Uri(Constants.Base_uri + "a"));
            await a.RefreshAsync();
            // Trace: a and b fetch, making 2 requests, then a, b and the final a load their own
            // files, so different URIs keep separate caches.
            Assert.Equal(2, requests);
            Assert.Equal("a", a.Items["Welcome"].Value);
        }

        [Fact]
        public async Task ImageSrcIsFoundByKey()
        {
            // Caption has no matching property on Image, yet loading is expected to succeed.
            files[Constants.Images_uri] = "Key,Src,Caption\nCake,cake.jpg,Our cake\n";
            var images = new ImageCollection(Data());
            await images.RefreshAsync();
            Assert.Equal("cake.jpg", images.GetSrc("Cake"));
            Assert.Throws<KeyNotFoundException>(() => images.GetSrc("Dress"));
        }

        [Fact]
        public async Task PuzzleResultsStartUnsolved()
        {
            files[Constants.Game_Puzzles_uri] = "Key,Code\nFirst,ROSE\nSecond,RING\n";
            var puzzles = new PuzzleResultsCollection(Data());
            await puzzles.RefreshAsync();
            // Results are keyed by Code and Items by Key, and both refer to the same Puzzle
            // object.
            Assert.Equal(2, puzzles.Results.Count);
            var rose = puzzles.Results["ROSE"];
            Assert.False(rose.Solved);
            Assert.Equal(0, rose.Attempts);
            Assert.Same(puzzles.Items["First"], rose.SourcePuzzle);
        }
    }

}
