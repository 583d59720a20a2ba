// Stand-in for the CoreFS client framework's screen base class (CoreFS.CA06.FrmBase): the shell sets
// CustomInfo and UserInfo and calls ToolBar_Click; the Execute calls run the application server's
// stand-in classes in this assembly, in-process.
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using CoreFS.SA06;

namespace CoreFS.CA06
{
    public class FrmBase : Form
    {
        private static readonly Dictionary<string, object> servers = new Dictionary<string, object>();

        public string CustomInfo { get; set; }

        public CoreUserInfo UserInfo { get; set; }

        public virtual void ToolBar_Click(object sender, string ToolbarKey)
        {
        }

        public CoreClientParam ExecuteQuery(CoreClientParam param, CoreInvokeType invokeType)
        {
            param.ReturnObject = CallServer(param);
            return param;
        }

        public CoreClientParam ExecuteQueryToDataTable(CoreClientParam param, CoreInvokeType invokeType)
        {
            DataTable result = (DataTable)CallServer(param);
            foreach (DataRow row in result.Rows)
            {
                DataRow target = param.SourceDataTable.NewRow();
                foreach (DataColumn column in result.Columns)
                {
                    if (param.SourceDataTable.Columns.Contains(column.ColumnName))
                    {
                        target[column.ColumnName] = row[column];
                    }
                }
                param.SourceDataTable.Rows.Add(target);
            }
            return param;
        }

        public CoreClientParam ExecuteNonQuery(CoreClientParam param, CoreInvokeType invokeType)
        {
            CallServer(param);
            return param;
        }

        private static object CallServer(CoreClientParam param)
        {
            object server;
            if (!servers.TryGetValue(param.ServerName, out server))
            {
                Type type = typeof(FrmBase).Assembly.GetType(param.ServerName);
                if (type == null)
                {
                    throw new InvalidOperationException("未找到服务: " + param.ServerName);
                }
                server = Activator.CreateInstance(type);
                servers[param.ServerName] = server;
            }
            MethodInfo method = server.GetType().GetMethod(param.MethodName ?? "");
            if (method == null)
            {
                throw new InvalidOperationException("未找到方法: " + param.ServerName + "." + param.MethodName);
            }
            try
            {
                return method.Invoke(server, param.ServerParams);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }

    public class CoreClientParam
    {
        public string ServerName { get; set; }
        public string MethodName { get; set; }
        public object[] ServerParams { get; set; }
        public DataTable SourceDataTable { get; set; }
        public object ReturnObject { get; set; }
    }

    public enum CoreInvokeType
    {
        InvokeByServer,
        ExecuteAsync
    }
}
