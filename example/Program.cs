/*
 * Loads every sheet-backed collection into a local cache and prints a summary of what was loaded.
 * All eight collections share one AppData, so they share its HttpClient and the "cache" folder.
 * Their refreshes run concurrently and finish before anything is read.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using WeddingApp.UI.DTO.Collection;
using WeddingApp.UI.Utility;

namespace WeddingApp.UI.Example
{

    public class Program
    {
        public static async Task Main()
        {
            var data = new AppData(new HttpClient(), "cache");
            var variables = new VariableCollection(data);
            var guests = new GuestCollection(data);
            var companies = new CompaniesCollection(data);
            var venues = new VenueCollection(data);
            var moments = new MomentCollection(data);
            var images = new ImageCollection(data);
            var puzzles = new PuzzleResultsCollection(data);
            // Content is the one collection here whose source address is passed in rather than
            // fixed by its class.
            var content = new ContentCollection(data, new Uri(Constants.Base_uri + "content.csv"));
            await Task.WhenAll(variables.RefreshAsync(), guests.RefreshAsync(), companies.RefreshAsync(), venues.RefreshAsync(),
                moments.RefreshAsync(), images.RefreshAsync(), puzzles.RefreshAsync(), content.RefreshAsync());

            foreach (var key in new[] { VariableCollection.KEY_TITLE, VariableCollection.KEY_SHORT_TITLE, VariableCollection.KEY_CODE })
            {
                // Items is indexed directly, so the variables sheet must define all three of these
                // keys.
                Console.WriteLine($"{key}: {variables.Items[key].Value}");
            }
            Console.WriteLine($"Items: {variables.Items.Count} variables, {guests.Items.Count} guests, {companies.Items.Count} companies, {venues.Items.Count} venues, "
                + $"{moments.Items.Count} moments, {images.Items.Count} images, {puzzles.Items.Count} puzzles, {content.Items.Count} content");
            foreach (var key in images.Items.Keys)
            {
                // Keys come from images.Items itself, so GetSrc is only asked for keys the
                // collection holds.
                Console.WriteLine($"Image {key}: {images.GetSrc(key)}");
            }
            foreach (var entry in content.Items.Values)
            {
                Console.WriteLine($"{entry.Key}: {entry.Value}");
            }
            foreach (var result in puzzles.Results.Values)
            {
                Console.WriteLine($"Puzzle {result.Code}: solved {result.Solved}, attempts {result.Attempts}");
            }
        }
    }

}
