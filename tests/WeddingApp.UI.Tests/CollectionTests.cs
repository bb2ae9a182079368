using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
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

    public class CollectionTests
    {
        /// <summary>
        /// Serves CSV text by address from memory and counts the requests.
        /// </summary>
        class CsvHandler : HttpMessageHandler
        {
            public Dictionary<string, string> Files = new Dictionary<string, string>();
            public int Requests;

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                Requests++;
                return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(Files[request.RequestUri.AbsoluteUri]) });
            }
        }

        class ZeroRefreshCollection : AbstractSimpleCollection<Variable>
        {
            public ZeroRefreshCollection(AppData data) : base(data, new Uri(Constants.Variables_uri), TimeSpan.Zero)
            {
            }
        }

        readonly CsvHandler handler = new CsvHandler();
        readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        AppData NewData()
        {
            return new AppData(new HttpClient(handler), folder);
        }

        [Fact]
        public async Task VariablesAreKeyedAndEnriched()
        {
            handler.Files[Constants.Variables_uri] = "Key,Value\nTitle,Our Wedding\n,Unnamed\n";
            var variables = new VariableCollection(NewData());
            await variables.RefreshAsync();

            Assert.Equal("Our Wedding", variables.Items[VariableCollection.KEY_TITLE].Value);
            var blank = variables.Items.Values.Single(v => v.Value == "Unnamed");
            Assert.True(Guid.TryParse(blank.Key, out _));
            Assert.All(variables.Items.Values, v => Assert.IsType<NoEnrichment>(v.Enrichment));

            handler.Files[Constants.Variables_uri] = "Key,Value\nTitle,A\nTitle,B\n";
            await Assert.ThrowsAsync<ArgumentException>(() => new VariableCollection(new AppData(new HttpClient(handler), folder + "-dup")).RefreshAsync());
        }

        [Fact]
        public async Task CacheIsReusedWithinItsInterval()
        {
            handler.Files[Constants.Variables_uri] = "Key,Value\nTitle,Our Wedding\n";
            await new VariableCollection(NewData()).RefreshAsync();
            var reloaded = new VariableCollection(NewData());
            await reloaded.RefreshAsync();
            Assert.Equal(1, handler.Requests);
            Assert.Equal("Our Wedding", reloaded.Items["Title"].Value);

            await new ZeroRefreshCollection(NewData()).RefreshAsync();
            await new ZeroRefreshCollection(NewData()).RefreshAsync();
            Assert.Equal(3, handler.Requests);
        }

        [Fact]
        public async Task ContentFilesKeepTheirOwnItems()
        {
            handler.Files["http://localhost:8080/a.csv"] = "Key,Value\nWelcome,Hello\n";
            handler.Files["http://localhost:8080/b.csv"] = "Key,Value\nWelcome,Bye\n";
            await new ContentCollection(NewData(), new Uri("http://localhost:8080/a.csv")).RefreshAsync();
            await new ContentCollection(NewData(), new Uri("http://localhost:8080/b.csv")).RefreshAsync();

            var a = new ContentCollection(NewData(), new Uri("http://localhost:8080/a.csv"));
            var b = new ContentCollection(NewData(), new Uri("http://localhost:8080/b.csv"));
            await a.RefreshAsync();
            await b.RefreshAsync();
            Assert.Equal(2, handler.Requests);
            Assert.Equal("Hello", a.Items["Welcome"].Value);
            Assert.Equal("Bye", b.Items["Welcome"].Value);
        }

        [Fact]
        public async Task ImageSrcIsFoundByKey()
        {
            handler.Files[Constants.Images_uri] = "Key,Src,Caption\nCake,cake.jpg,Our cake\n";
            var images = new ImageCollection(NewData());
            await images.RefreshAsync();

            Assert.Equal("cake.jpg", images.GetSrc("Cake"));
            Assert.Throws<KeyNotFoundException>(() => images.GetSrc("Dress"));
        }

        [Fact]
        public async Task PuzzleResultsStartUnsolved()
        {
            handler.Files[Constants.Game_Puzzles_uri] = "Key,Code\nFirst,ROSE\nSecond,RING\n";
            var puzzles = new PuzzleResultsCollection(NewData());
            await puzzles.RefreshAsync();

            Assert.Equal(2, puzzles.Results.Count);
            var rose = puzzles.Results["ROSE"];
            Assert.False(rose.Solved);
            Assert.Equal(0, rose.Attempts);
            Assert.Same(puzzles.Items["First"], rose.SourcePuzzle);
        }
    }

}
