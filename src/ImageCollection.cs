/*
 * Collection of Image rows read from Constants.Images_uri. It passes the base class a refresh
 * interval of five minutes for items and two hours for enrichment. EnrichItemAsync returns each
 * item unchanged, and GetSrc gives the Src of the image stored under a key.
 */
using System;
using System.Threading.Tasks;
using WeddingApp.UI.DTO.Enrichment;
using WeddingApp.UI.Utility;

namespace WeddingApp.UI.DTO.Collection
{

    public class ImageCollection : AbstractRemoteCsvCollection<Image, ImageEnrichment>
    {
        public static readonly TimeSpan IMAGE_REFRESH_DEFAULT = TimeSpan.FromMinutes(5);
        public static readonly TimeSpan IMAGE_ENRICHMENT_DEFAULT = TimeSpan.FromHours(2);


        public ImageCollection(AppData data) : base(data, new System.Uri(Constants.Images_uri), IMAGE_REFRESH_DEFAULT, IMAGE_ENRICHMENT_DEFAULT)
        {
        }


        public override async Task<Image> EnrichItemAsync(Image item)
        {
            return item;
        }

        public string GetSrc(string key)
        {
            return Items[key].Src;
        }

    }

}
