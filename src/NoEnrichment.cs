/*
 * Empty enrichment type for rows that carry no extra data.
 */
namespace WeddingApp.UI.DTO.Enrichment
{

    public class NoEnrichment
    {
    }

}
