/*
 * Enrichment type attached to each Image; it declares no members.
 */
namespace WeddingApp.UI.DTO.Enrichment
{

    public class ImageEnrichment
    {
    }

}
