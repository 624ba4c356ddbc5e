/*
 * Holds the process-wide lists that the main window fills at start-up and hands to plug-ins, plus
 * one shared OleDb connection and helpers that test for, create and drop a table on it. The
 * helpers open the connection only when it is closed and close it again in finally, so the shared
 * connection is left closed after each call. isTableExists and CreateTable return false when given
 * a null connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace IT9000
{
    /// <summary>
    /// The host's shared state: configured devices, running plug-in instances and the database.
    /// </summary>
    public static class GlobalVariable
    {
        /// <summary>
        /// Every configured device channel, built from Config\HardWare.xml.
        /// </summary>
        public static List<CVirtualDevice> g_lSingleVirtualDeviceList = new List<CVirtualDevice>();
        /// <summary>
        /// The devices chosen for the multi-device window.
        /// </summary>
        public static List<CVirtualDevice> g_lDisplayMultiVirtualDeviceList = new List<CVirtualDevice>();
        /// <summary>
        /// One entry per running per-device plug-in.
        /// </summary>
        public static List<CDeviceInstanceData> g_DeviceInstanceList = new List<CDeviceInstanceData>();
        public static List<CRelationConfig> g_lRelationConfig = new List<CRelationConfig>();
        public static List<CMachineModelConfigInformation> g_MachineModelConfigInformationList = new List<CMachineModelConfigInformation>();

        /// <summary>
        /// The shared connection, normally kept closed; null when there is no database.
        /// </summary>
        public static OleDbConnection g_cnDatabaseLink = null;

        //判断表是否存在
        public static bool isTableExists(OleDbConnection cn, string sTableName)
        {
            bool bResult = false;

            // A null connection counts as "table missing", and nothing is opened.
            if (cn == null)
                return bResult;
            try
            {
                // The statement only has to run; the reader is closed at once and no rows are
                // read.
                string sql = "select * from [" + sTableName + "]";
                if (cn.State == ConnectionState.Closed)
                    cn.Open();
                OleDbCommand cmd = new OleDbCommand(sql, cn);
                OleDbDataReader dr = cmd.ExecuteReader();
                dr.Close();
                bResult = true;
            }
            catch
            {
                // Any failure counts as "does not exist", including a connection that cannot be
                // opened.
                bResult = false;
            }
            finally
            {
                // The connection is closed here even if it was already open when passed in.
                if (cn.State == ConnectionState.Open)
                    cn.Close();
            }
            return bResult;
        }

        //Create Table
        public static bool CreateTable(OleDbConnection cn, string sTableName, string sql)
        {
            try
            {
                if (cn == null)
                    return false;
                // sql holds only the column list; for example "T1" with "ID AUTOINCREMENT PRIMARY
                // KEY,SaveTime datetime" gives CREATE TABLE [T1](ID AUTOINCREMENT PRIMARY
                // KEY,SaveTime datetime).
                sql = "CREATE TABLE [" + sTableName + "](" + sql + ")";
                if (cn.State == ConnectionState.Closed)
                    cn.Open();
                OleDbCommand cmd = new OleDbCommand(sql, cn);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The error is shown to the user and false is returned, so the caller can stop
                // before using the table.
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                if (cn != null && cn.State == ConnectionState.Open)
                    cn.Close();
            }
            return true;
        }

        //Delete Table
        public static void DetelteTableName(OleDbConnection cn, string sTableName)
        {
            try
            {
                if (cn == null)
                    return;
                string sql = "drop TABLE [" + sTableName + "]";
                if (cn.State == ConnectionState.Closed)
                    cn.Open();
                OleDbCommand cmd = new OleDbCommand(sql, cn);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Failures are only shown in a message box; the method returns normally either
                // way.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                cn.Close();
            }
        }
    }
}
