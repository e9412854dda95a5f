// Stand-in for the host application's AccessUtils library (not to be had): only what FendatorConnector uses.
using System.Data;

namespace AccessUtils
{
    public static class AccessUtils
    {
        // An empty user table, one column for each user field that SetCompleteUserInfo takes.
        public static DataTable GenerateUserInformationTable()
        {
            DataTable table = new DataTable("Users");
            table.Columns.Add("enrollNumber", typeof(int));
            table.Columns.Add("name", typeof(string));
            table.Columns.Add("password", typeof(int));
            table.Columns.Add("enabled", typeof(bool));
            table.Columns.Add("privilege", typeof(int));
            table.Columns.Add("RFIDCardnumber", typeof(string));
            table.Columns.Add("numberOfFingers", typeof(int));
            table.Columns.Add("templates", typeof(byte[]));
            table.Columns.Add("cardCustomID", typeof(int));
            table.Columns.Add("scheduleGroup", typeof(int));
            table.Columns.Add("faceTemplates", typeof(byte[]));
            return table;
        }
    }
}
