/*
 * Holds the chosen product filter and shows it as text; Type decides which fields Description
 * reads, and the other fields keep their values unused.
 */
using System.Collections.Generic;

namespace SprzedazWgAsortymentuExt
{
    /// <summary>
    /// Wybór towaru: Type 0 to dowolny towar, 1 wg nazwy, 2 wg symbolu, 3 lista identyfikatorów tw_Id.
    /// </summary>
    public class ProduktContainer
    {
        public int Type { get; set; }
        public string Name { get; set; } = string.Empty;
        public bool NameStart { get; set; }
        public string Symbol { get; set; } = string.Empty;
        public bool SymbolStart { get; set; }
        /// <summary>
        /// Read-only and created once, so callers fill this list in place; only its count appears
        /// in the description.
        /// </summary>
        public List<int> ProductIds { get; } = new List<int>();

        public string Description
        {
            get
            {
                // Example: Type 1, NameStart true, Name abc gives: nazwa zaczyna się od "abc".
                // Type 0 or any value outside 1 to 3 gives "(dowolny)".
                switch (Type)
                {
                    case 1:
                        return "nazwa " + (NameStart ? "zaczyna się od" : "zawiera") + " \"" + Name + "\"";
                    case 2:
                        return "symbol " + (SymbolStart ? "zaczyna się od" : "zawiera") + " \"" + Symbol + "\"";
                    case 3:
                        return "wybrane towary (" + ProductIds.Count + ")";
                    default:
                        return "(dowolny)";
                }
            }
        }
    }
}
