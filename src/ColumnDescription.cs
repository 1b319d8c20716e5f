using System;

namespace SprzedazWgAsortymentuExt
{
    /// <summary>
    /// Opis kolumny zestawienia: nazwa kolumny źródłowej, nagłówek, widoczność i pozycja.
    /// </summary>
    public class ColumnDescription : IComparable<ColumnDescription>
    {
        public string SourceName { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int Position { get; set; }

        public ColumnDescription(string A_strSourceName, string A_strName, bool A_bVisible, int A_nPosition)
        {
            SourceName = A_strSourceName;
            Name = A_strName;
            Visible = A_bVisible;
            Position = A_nPosition;
        } // Konstruktor.

        /// <summary>
        /// Kolumny porządkowane są wg pozycji.
        /// </summary>
        public int CompareTo(ColumnDescription A_Other)
        {
            return Position.CompareTo(A_Other.Position);
        } // CompareTo.
    }
}
