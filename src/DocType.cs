namespace SprzedazWgAsortymentuExt
{
    /// <summary>
    /// Typ dokumentu sprzedaży: typ i podtyp w bazie, skrót i nazwa pokazywana na liście.
    /// </summary>
    public class DocType
    {
        string m_strName;

        public int Type { get; }
        public int SubType { get; }
        public string Alias { get; }

        public DocType(int A_nType, int A_nSubType, string A_strAlias, string A_strName)
        {
            Type = A_nType;
            SubType = A_nSubType;
            Alias = A_strAlias;
            m_strName = A_strName;
        } // Konstruktor.

        public override string ToString()
        {
            return m_strName;
        } // ToString.
    }
}
