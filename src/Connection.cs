using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BayernFlora
{
    /// <summary>
    /// The database access of the program: one default connection that stays open, so that the
    /// temporary table #TK of the search is still there when the withholding is entered.
    /// </summary>
    public static class Connection
    {
        private static SqlConnection _DefaultConnection;

        private static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["DiversityCollection"].ConnectionString; }
        }

        private static SqlConnection DefaultConnection
        {
            get
            {
                if (_DefaultConnection == null || _DefaultConnection.State != ConnectionState.Open)
                {
                    _DefaultConnection = new SqlConnection(ConnectionString);
                    _DefaultConnection.Open();
                }
                return _DefaultConnection;
            }
        }

        public static void FillTableWithDefaultConnection(string SQL, int TimeOut, DataTable dt)
        {
            SqlDataAdapter ad = new SqlDataAdapter(SQL, DefaultConnection);
            ad.SelectCommand.CommandTimeout = TimeOut;
            ad.Fill(dt);
        }

        public static bool ExecuteSQL(string SQL)
        {
            try
            {
                new SqlCommand(SQL, DefaultConnection).ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        public static string ExecuteScalar(string SQL)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();
                object Value = new SqlCommand(SQL, con).ExecuteScalar();
                return Value == null ? "" : Value.ToString();
            }
        }

        /// <summary>
        /// Fills the table. With ShowError an error is shown here, else it is left to the caller.
        /// </summary>
        public static void FillTable(string SQL, DataTable dt, bool ShowError)
        {
            try
            {
                new SqlDataAdapter(SQL, ConnectionString).Fill(dt);
            }
            catch (Exception ex)
            {
                if (!ShowError) throw;
                MessageBox.Show(ex.Message);
            }
        }

        public static DataTable dtProjectList()
        {
            DataTable dt = new DataTable();
            FillTable("SELECT ProjectID, Project FROM ProjectProxy ORDER BY Project", dt, true);
            return dt;
        }

        /// <summary>
        /// The TK25 quadrants that touch Bavaria and their sheets (an event without Location2 is
        /// keyed by its sheet alone), each quoted, for an IN (...) list.
        /// </summary>
        public static string SqlBayernQuadranten()
        {
            using (StreamReader r = new StreamReader(typeof(Connection).Assembly.GetManifestResourceStream("BayernFlora.bayern-quadranten.txt")))
            {
                string[] Quadranten = r.ReadToEnd().Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                return string.Join(", ", Quadranten.Concat(Quadranten.Select(q => q.Substring(0, 4))).Distinct().Select(q => "'" + q + "'"));
            }
        }
    }
}
