using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Npgsql;
using SprzedazWgAsortymentuExt;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SprzedazWgAsortymentuExt.Tests
{
    /// <summary>
    /// Scratch database from src/schema.sql and tests/data.sql, the host's culture, frmMain brought
    /// behind the licence check, private members by reflection, and modal windows answered by a timer.
    /// Connection settings come from ZEST_DB_HOST, ZEST_DB_PORT, ZEST_DB_USER, ZEST_DB_PASSWORD and
    /// ZEST_TEST_DB, defaulting to this machine.
    /// </summary>
    static class Harness
    {
        static string Env(string A_strName, string A_strDefault)
        {
            return Environment.GetEnvironmentVariable(A_strName) ?? A_strDefault;
        }

        public static readonly string Host = Env("ZEST_DB_HOST", "localhost");
        public static readonly string Port = Env("ZEST_DB_PORT", "5432");
        public static readonly string User = Env("ZEST_DB_USER", "zestawienie");
        public static readonly string Password = Env("ZEST_DB_PASSWORD", "zestawienie");
        static readonly string m_strDatabasePrefix = Env("ZEST_TEST_DB", "zestawienie_test");
        static int m_nDatabase;

        /// <summary>
        /// Each Reset makes a database of a new name: Npgsql keeps the type numbers it read for a
        /// connection string, and citext gets another one in a new database.
        /// </summary>
        public static string Database
        {
            get { return m_strDatabasePrefix + "_" + m_nDatabase; }
        }

        /// <summary>
        /// The host's OLE DB string for the scratch database.
        /// </summary>
        public static string OleDbString(string A_strDatabase = null)
        {
            return "Provider=SQLOLEDB;Data Source=" + Host + "," + Port + ";Initial Catalog=" + (A_strDatabase ?? Database) +
                ";User ID=" + User + ";Password=" + Password;
        }

        public static void Sql(string A_strSql, string A_strDatabase = null)
        {
            string strConn = "Host=" + Host + ";Port=" + Port + ";Username=" + User + ";Password=" + Password +
                ";Database=" + (A_strDatabase ?? Database) + ";Pooling=false";
            using (NpgsqlConnection con = new NpgsqlConnection(strConn))
            {
                con.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(A_strSql, con))
                    cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Makes the scratch database anew from the schema and the test rows; clears the plug-in's
        /// registry key; sets the host's Polish culture.
        /// </summary>
        public static void Reset()
        {
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            NpgsqlConnection.ClearAllPools();
            Sql("DROP DATABASE IF EXISTS " + Database + " WITH (FORCE)", "postgres");
            ++m_nDatabase;
            Sql("DROP DATABASE IF EXISTS " + Database + " WITH (FORCE)", "postgres");
            Sql("CREATE DATABASE " + Database, "postgres");
            Sql(File.ReadAllText(Path.Combine(strDir, "schema.sql")));
            Sql(File.ReadAllText(Path.Combine(strDir, "data.sql")));

            Registry.CurrentUser.DeleteSubKeyTree(DataInterface.AppRegistryPath, false);

            CultureInfo culture = (CultureInfo)new CultureInfo("pl-PL").Clone();
            culture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            culture.DateTimeFormat.LongTimePattern = "HH:mm:ss";
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }

        /// <summary>
        /// frmMain on the scratch database, shown without its Load handler and brought to the state
        /// that FrmMainLoad's lines after the licence check produce.
        /// </summary>
        public static frmMain Open()
        {
            frmMain form = new frmMain(new ADODB.Connection { ConnectionString = OleDbString() });
            form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "FrmMainLoad");

            Call(Get<object>(form, "m_Connection"), "Open");
            ColumnDescription[] columns = new ColumnDescription[] {
                new ColumnDescription("w_Rodzaj", "Rodzaj", true, 0),
                new ColumnDescription("w_Nazwa", "Nazwa", true, 1),
                new ColumnDescription("w_Symbol", "Symbol", true, 2),
                new ColumnDescription("w_Opis", "Opis", true, 3),
                new ColumnDescription("w_Grupa", "Grupa", true, 4),
                new ColumnDescription("w_Ilosc", "Ilość", true, 5),
                new ColumnDescription("w_Jm", "J.M.", true, 6),
                new ColumnDescription("w_Brutto", "Brutto", true, 7),
                new ColumnDescription("w_Netto", "Netto", true, 8),
                new ColumnDescription("w_Koszt", "Koszt", true, 9),
                new ColumnDescription("w_Zysk", "Zysk", true, 10),
                new ColumnDescription("w_Marza", "Marża", true, 11),
                new ColumnDescription("w_Stan", "Stan", true, 12)
            };
            DataInterface.ReadColumnDataFromRegistry(ref columns);
            Set(form, "m_listColumns", columns);

            Dalrilin.GridView grid = Grid(form);
            grid.DataSource = Call(form, "GetTableStructure");
            Call(form, "FormatGrid", grid);
            grid.SortChanged += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "SortChanged");
            ToolStripMenuItem mnUporzadkuj = Get<ToolStripMenuItem>(form, "mnUporzadkuj");
            Call(form, "SortList", mnUporzadkuj.DropDownItems[0], null);
            Set(form, "m_bSetControls", true);
            Call(form, "UpdateGUI");

            form.Show();
            Application.DoEvents();
            return form;
        }

        public static Dalrilin.GridView Grid(frmMain A_Form)
        {
            return Get<Dalrilin.GridView>(A_Form, "myResultGrid");
        }

        static FieldInfo Field(object A_Object, string A_strName)
        {
            return A_Object.GetType().GetField(A_strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        }

        public static T Get<T>(object A_Object, string A_strName)
        {
            return (T)Field(A_Object, A_strName).GetValue(A_Object);
        }

        public static void Set(object A_Object, string A_strName, object A_Value)
        {
            Field(A_Object, A_strName).SetValue(A_Object, A_Value);
        }

        /// <summary>
        /// Calls a private method of the object, e.g. Call(form, "MnWykonajClick", null, EventArgs.Empty).
        /// </summary>
        public static object Call(object A_Object, string A_strName, params object[] A_arArgs)
        {
            MethodInfo method = A_Object.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == A_strName && m.GetParameters().Length == A_arArgs.Length);
            try
            {
                return method.Invoke(A_Object, A_arArgs);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// Clicks a handler: Call(form, A_strHandler, null, EventArgs.Empty).
        /// </summary>
        public static void Click(object A_Object, string A_strHandler)
        {
            Call(A_Object, A_strHandler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Until A_Answer returns true (or the timeout passes), offers it each open form whose type
        /// is named A_strTypeName (e.g. "frmGrupa", "MessageBoxForm") from a timer, so that it can
        /// answer a modal window. Starts before the call that shows the window.
        /// </summary>
        public static void Answer(string A_strTypeName, Func<Form, bool> A_Answer, int A_nTimeoutMs = 20000)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            DateTime dtEnd = DateTime.Now.AddMilliseconds(A_nTimeoutMs);
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form.GetType().Name == A_strTypeName && form.Visible && A_Answer(form))
                    {
                        timer.Dispose();
                        return;
                    }
                }
                if (DateTime.Now > dtEnd)
                {
                    timer.Dispose();
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                        form.Close();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// The text of a message box (Mono's MessageBoxForm).
        /// </summary>
        public static string MessageText(Form A_MessageBox)
        {
            return Get<string>(A_MessageBox, "msgbox_text");
        }
    }
}
