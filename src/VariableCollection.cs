/*
 * Collection of Variable rows read from Constants.Variables_uri, with no enrichment step. The
 * static fields hold key strings for the title, short title, app code and default refresh minutes
 * variables.
 */
using WeddingApp.UI.DTO.Enrichment;
using WeddingApp.UI.Utility;

namespace WeddingApp.UI.DTO.Collection
{
    public class VariableCollection : AbstractSimpleCollection<Variable>
    {
        public static string KEY_TITLE = "Title";
        public static string KEY_SHORT_TITLE = "ShortTitle";
        public static string KEY_CODE = "AppCode";
        public static string KEY_DEFAULT_REFRESH_MINS = "DefaultRefreshMins";
        public VariableCollection(AppData data ) : base(data, new System.Uri( Constants.Variables_uri))
        {
        }
    }

}
