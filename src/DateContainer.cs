using System;

namespace SprzedazWgAsortymentuExt
{
    /// <summary>
    /// Wybrany okres daty dokumentu: Type 0 to dowolna data, powyżej 0 okres od DateFrom do DateTo.
    /// </summary>
    public class DateContainer
    {
        public int Type { get; set; }
        public DateTime DateFrom { get; set; } = DateTime.Today;
        public DateTime DateTo { get; set; } = DateTime.Today;

        public string Description
        {
            get
            {
                if (Type == 0)
                    return "(dowolna)";
                return DateFrom.ToString("dd-MM-yyyy") + " - " + DateTo.ToString("dd-MM-yyyy");
            }
        }
    }
}
