using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using Microsoft.Win32;

using Dalrilin;

namespace SprzedazWgAsortymentuExt
{
    /// <summary>
    /// Dostęp do danych: zapytania, ustawienia kolumn w rejestrze, tekst do schowka.
    /// </summary>
    public static class DataInterface
    {
        /// <summary>
        /// Klucz programu w HKEY_CURRENT_USER.
        /// </summary>
        public const string AppRegistryPath = @"Software\SprzedazWgAsortymentuExt";

        /// <summary>
        /// Klucz ustawień kolumn.
        /// </summary>
        const string m_ColumnsRegistryPath = AppRegistryPath + @"\Kolumny";

        /// <summary>
        /// Skrót MD5 tekstu jako małe cyfry szesnastkowe.
        /// </summary>
        public static string MD5(string A_strText)
        {
            StringBuilder sb = new StringBuilder();

            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(A_strText)))
                    sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        } // MD5.

        /// <summary>
        /// Wykonuje zapytanie i zwraca jego wynik; kolumny tabeli przyjmują kolejno podane nazwy.
        /// </summary>
        public static DataView GetDataView(OleDbConnection A_Connection, string A_strQuery, string[] A_arNames)
        {
            DataTable table = new DataTable();

            using (OleDbCommand cmd = new OleDbCommand())
            {
                cmd.Connection = A_Connection;
                cmd.CommandText = A_strQuery;
                using (IDataReader reader = cmd.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; ++i)
                        table.Columns.Add(A_arNames[i], reader.GetFieldType(i));

                    object[] arValues = new object[reader.FieldCount];
                    while (reader.Read())
                    {
                        reader.GetValues(arValues);
                        table.Rows.Add(arValues);
                    }
                }
            }
            return new DataView(table);
        } // GetDataView.

        /// <summary>
        /// Odczyt widoczności i pozycji kolumn zapisanych w rejestrze. Kolumna bez zapisu zachowuje
        /// ustawienia domyślne; lista zostaje uporządkowana wg pozycji.
        /// </summary>
        public static void ReadColumnDataFromRegistry(ref ColumnDescription[] A_arColumns)
        {
            using (RegistryKey myKey = Registry.CurrentUser.OpenSubKey(m_ColumnsRegistryPath))
            {
                if (myKey != null)
                {
                    foreach (ColumnDescription column in A_arColumns)
                    {
                        string strValue = myKey.GetValue(column.SourceName, string.Empty).ToString();
                        string[] arParts = strValue.Split(';');
                        int nPosition;
                        if (arParts.Length == 2 && Int32.TryParse(arParts[1], out nPosition))
                        {
                            column.Visible = arParts[0] == "1";
                            column.Position = nPosition;
                        }
                    }
                }
            }
            Array.Sort<ColumnDescription>(A_arColumns);
        } // ReadColumnDataFromRegistry.

        /// <summary>
        /// Zapis widoczności i pozycji kolumn w rejestrze (wartość "widoczność;pozycja" pod nazwą kolumny źródłowej).
        /// </summary>
        public static void WriteColumnDataFromRegistry(ColumnDescription[] A_arColumns)
        {
            using (RegistryKey myKey = Registry.CurrentUser.CreateSubKey(m_ColumnsRegistryPath))
            {
                foreach (ColumnDescription column in A_arColumns)
                    myKey.SetValue(column.SourceName, (column.Visible ? "1" : "0") + ";" + column.Position);
            }
        } // WriteColumnDataFromRegistry.

        /// <summary>
        /// Tekst do schowka: nagłówek z nazwami widocznych kolumn i zaznaczone wiersze widoku,
        /// komórki rozdzielone tabulatorem.
        /// </summary>
        public static string TableToString(GridView A_Grid, ColumnDescription[] A_arColumns)
        {
            StringBuilder sb = new StringBuilder();
            string strSeparator = string.Empty;

            foreach (ColumnDescription column in A_arColumns)
            {
                if (!column.Visible)
                    continue;
                sb.Append(strSeparator).Append(column.Name);
                strSeparator = "\t";
            }
            sb.Append("\r\n");

            for (int i = 0; i < A_Grid.dataView.Count; ++i)
            {
                if (A_Grid.dataView[i]["w_IsSelect"].ToString() != "1")
                    continue;

                strSeparator = string.Empty;
                foreach (ColumnDescription column in A_arColumns)
                {
                    if (!column.Visible)
                        continue;
                    sb.Append(strSeparator).Append(A_Grid.dataView[i][column.SourceName]);
                    strSeparator = "\t";
                }
                sb.Append("\r\n");
            }
            return sb.ToString();
        } // TableToString.
    }
}
