/*
 * Collection of Puzzle rows read from Constants.Game_Puzzles_uri, together with a progress record
 * for each puzzle. Results is built on first read from the loaded Items and keyed by each puzzle's
 * Code. Every PuzzleResult starts unsolved with zero attempts.
 */
using System.Collections.Generic;
using WeddingApp.UI.Utility;
using System.Linq;

namespace WeddingApp.UI.DTO.Collection
{
    public class PuzzleResultsCollection : AbstractSimpleCollection<Puzzle>
    {
        Dictionary<string, PuzzleResult> results;

        public PuzzleResultsCollection(AppData data) : base(data, new System.Uri(Constants.Game_Puzzles_uri))
        {
        }

        public Dictionary<string, PuzzleResult> Results
        {
            get
            {
                // Once built, the dictionary is not rebuilt when Items changes unless Results is
                // first set to null. ToDictionary throws if two puzzles share a Code.
                if (results == null)
                {
                    results = Items.ToDictionary(p => p.Value.Code,
                        p => new PuzzleResult(p.Value));
                }
                return results;
            }
            set { results = value; }
        }
    }

    public class PuzzleResult
    {
        public PuzzleResult()
        {
            Solved = false;
            Attempts = 0;
        }

        /// <summary>
        /// Copies the puzzle's Code and keeps a reference to the puzzle; the chained constructor
        /// sets Solved and Attempts.
        /// </summary>
        public PuzzleResult(Puzzle puzzle) : this()
        {
            Code = puzzle.Code;
            SourcePuzzle = puzzle;
        }

        public Puzzle SourcePuzzle { get; set; }
        public bool Solved { get; set; }
        public int Attempts { get; set; }

        public string Code { get; set; }
    }

}
