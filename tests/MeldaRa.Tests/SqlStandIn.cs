using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MeldaRa.Tests
{
    [CollectionDefinition("SQL Server 替身")]
    public class StandInCollection : ICollectionFixture<SqlStandIn> { }

    /// <summary>
    /// 测试用的 SQL Server 替身（stubs/SqlServer）：在空闲端口、临时数据目录启动，记下它打印的每个批次。
    /// </summary>
    public sealed class SqlStandIn : IDisposable
    {
        private readonly Process _server;
        private readonly List<string> _batches = new List<string>();
        public int Port { get; }
        public string Data { get; } = Path.Combine(Path.GetTempPath(), "MeldaRa.SqlStandIn." + Guid.NewGuid().ToString("N"));

        public SqlStandIn()
        {
            Port = FreePort();
            string dir = Path.GetDirectoryName(typeof(SqlStandIn).Assembly.Location);
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
            // Takes the most recently written SqlServer.dll under any bin subfolder. First throws
            // if none has been built.
            string dll = Directory.GetFiles(Path.Combine(dir, "stubs", "SqlServer", "bin"), "SqlServer.dll", SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTime).First();
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" {Port} --data \"{Data}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            var ready = new ManualResetEventSlim();
            // Output lines arrive on another thread, so every access to _batches takes the lock.
            // The "> " prefix is dropped from each recorded batch.
            _server.OutputDataReceived += (s, e) =>
            {
                if (e.Data == null) return;
                if (e.Data.StartsWith("ready on")) ready.Set();
                if (e.Data.StartsWith("> ")) lock (_batches) _batches.Add(e.Data.Substring(2));
            };
            // Reading starts only after the handler is attached, so neither "ready on" nor an
            // early batch is missed.
            _server.BeginOutputReadLine();
            // Give the process up to 30 s to print "ready on".
            Assert.True(ready.Wait(30000), "SQL Server 替身没有启动");
            using (var conn = new System.Data.SqlClient.SqlConnection($"Data Source=127.0.0.1,{Port};Initial Catalog=master;User ID=sa;Password="))
            {
                conn.Open();
                // Every test can connect to any of these databases without creating it first.
                foreach (string db in Accounts)
                    new System.Data.SqlClient.SqlCommand("create database " + db, conn).ExecuteNonQuery();
            }
        }

        // 本机 127.0.0.1 上一个空闲端口
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        // 替身启动时建好的帐套
        public static readonly string[] Accounts = { "yta5ult_01", "yta5ult_02", "yta6fzult_01", "ytt6sypro_01", "yti7cypro_01" };

        // 从现在起收到的批次
        public List<string> Since(Action action)
        {
            int start;
            // Only batches recorded after this count are returned.
            lock (_batches) start = _batches.Count;
            action();
            // Batches are printed asynchronously; one that arrives more than 100 ms after the
            // action returns is not returned.
            Thread.Sleep(100);
            lock (_batches) return _batches.Skip(start).ToList();
        }

        // 把窗体连到替身的某个数据库
        public void Connect(BRIMEFEN form, string db)
        {
            // "host,port" is SQL Server's way of giving a port in Data Source.
            form.txt_Server.Text = "127.0.0.1," + Port;
            form.txt_Db.Text = db;
            Ui.Get<System.Windows.Forms.TextBox>(form, "txt_User").Text = "sa";
            form.txt_Pwd.Text = "";
        }

        // 如用户在执行框中执行语句（建库、建表、造数据）
        public void Execute(BRIMEFEN form, string db, string sql)
        {
            Connect(form, db);
            form.txt_sqlstr.Text = sql;
            // Exactly one dialog must appear, and it must report success.
            Assert.Contains("执行成功", Dialogs.Answer(form.TriggerExecuteSql, DialogResult.OK).Single());
        }

        public void Dispose()
        {
            if (!_server.HasExited) _server.Kill();
        }
    }
}
