/*
 * Collection of SimpleEntry rows from a CSV address the caller passes in.
 */
using WeddingApp.UI.Utility;

namespace WeddingApp.UI.DTO.Collection
{
    public class ContentCollection : AbstractSimpleCollection<SimpleEntry>{
        public override string StorageKey
        {
            get
            {
                // The absolute address is appended so two collections with different sources get
                // different storage keys.
                return base.StorageKey + "-" + SourceUri.AbsoluteUri;
            }
        }

        public ContentCollection(AppData data, System.Uri sourceUri) : base(data, sourceUri)
        {
        }
    }
}
