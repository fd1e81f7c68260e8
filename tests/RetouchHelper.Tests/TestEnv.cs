/*
 * Static test environment shared by every test class, so test parallelization is turned off. The
 * static constructor starts an STA UI thread with a host control and a 100 ms timer. Tests run
 * form code on that thread through Ui, Get and Call, and poll with WaitFor. Start queues dialog
 * answers and shows frmMain. On each tick OnTick answers each new modal form once: message boxes
 * by recording msgbox_text and returning Answer, other forms by running the next queued action, or
 * by Cancel when the queue is empty. Reset restarts the stub server on a fresh data copy and a
 * free port.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RetouchHelper.Tests
{
    /// <summary>
    /// 测试环境：进程内启动服务器替身（数据副本、空闲端口），在单独的界面线程上运行窗体，
    /// 由定时器应答弹出的消息框和对话框，消息框的文字记入 Messages。
    /// </summary>
    public static class Env
    {
        /// <summary>
        /// These flags let Get and Call reach private, static and instance members of the program's
        /// forms.
        /// </summary>
        public const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// All of these paths are reassigned by each Reset to a new folder under the temp path.
        /// </summary>
        public static string Root, DataFile, Url, Down, Up;
        public static global::RetouchServer.RetouchServer Server;
        public static readonly List<string> Messages = new List<string>();
        public static readonly Queue<Action<Form>> Dialogs = new Queue<Action<Form>>();
        public static DialogResult Answer = DialogResult.Yes;
        /// <summary>
        /// Holds each form already answered, so a form still open on a later tick is not answered
        /// twice.
        /// </summary>
        private static readonly HashSet<Form> seen = new HashSet<Form>();
        /// <summary>
        /// A control created on the UI thread. Invoking through it marshals work onto that thread.
        /// </summary>
        private static Control host;

        static Env()
        {
            // The static constructor waits on this event until the control's handle exists, since
            // Invoke needs a created handle.
            ManualResetEvent ready = new ManualResetEvent(false);
            Control control = null;
            Thread thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                // A Windows Forms timer ticks on the UI thread's message loop, including the
                // nested loops of modal dialogs, so OnTick can touch forms directly.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 100 };
                timer.Tick += OnTick;
                timer.Start();
                ready.Set();
                // 程序调用 Application.Exit 后重新进入消息循环
                while (true) { Application.Run(); }
            }) { IsBackground = true };
            // Windows Forms dialogs need an STA thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            host = control;
        }

        private static void OnTick(object sender, EventArgs e)
        {
            // OpenForms is copied first because answering a form can close it, which changes the
            // collection.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                // 升级窗体自己下载后关闭，不需要应答
                if (!form.Visible || !form.Modal || (form is frmLogin && ((frmLogin)form).NewestDownloadUrl != null) || !seen.Add(form)) { continue; }
                // Only forms with a msgbox_text field are treated as message boxes.
                FieldInfo text = form.GetType().GetField("msgbox_text", Any);
                if (text != null)
                {
                    lock (Messages) { Messages.Add((string)text.GetValue(form)); }
                    // Setting DialogResult closes the modal form with that result.
                    form.DialogResult = Answer;
                }
                // 应答放到定时器之外执行，应答中再弹出的消息框才能被下一次定时应答
                else if (Dialogs.Count > 0) { form.BeginInvoke(Dialogs.Dequeue(), form); }
                else { form.DialogResult = DialogResult.Cancel; }
            }
        }

        //新的服务器和数据副本，清空程序的登录状态和本地配置
        public static void Reset(Action<JObject> edit = null)
        {
            // Forms left open by a previous test are disposed. The dialog queue is cleared so that
            // old answers cannot reach new dialogs.
            Ui(() =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) { form.Dispose(); }
                Dialogs.Clear();
            });
            // The first Reset has no server yet. A failed folder delete is ignored and the folder
            // is left behind.
            if (Server != null)
            {
                Server.Stop();
                try { Directory.Delete(Root, true); } catch (IOException) { }
            }
            Root = Path.Combine(Path.GetTempPath(), "RetouchHelperTests", Guid.NewGuid().ToString("N"));
            string source = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the output folder until it finds a stubs folder. If no ancestor has
            // one, GetDirectoryName reaches null and Path.Combine throws.
            while (!Directory.Exists(Path.Combine(source, "stubs"))) { source = Path.GetDirectoryName(source); }
            source = Path.Combine(source, "stubs", "RetouchServer", "data");
            Directory.CreateDirectory(Path.Combine(Root, "data", "files"));
            foreach (string file in Directory.GetFiles(Path.Combine(source, "files")))
            {
                File.Copy(file, Path.Combine(Root, "data", "files", Path.GetFileName(file)));
            }
            Down = Path.Combine(Root, "down");
            Up = Path.Combine(Root, "up");
            DataFile = Path.Combine(Root, "data", "data.json");
            File.Copy(Path.Combine(source, "data.json"), DataFile);
            // The edit is applied before the server starts, so the server reads the changed data
            // from its first request.
            EditData(edit);

            // Port 0 lets the system pick a free port. The listener is then stopped so the server
            // can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
            listener.Stop();
            Server = new global::RetouchServer.RetouchServer(DataFile, Url);
            Server.Start();
            // CommonUtil's private static serverUrl is overwritten so the program talks to the
            // stub.
            typeof(CommonUtil).GetField("serverUrl", Any).SetValue(null, Url);
            CommonUtil.ClearData(true);
            // Removing Config.json beside the program drops any saved folders or token.
            // File.Delete does not throw when the file is missing.
            File.Delete(Path.Combine(Application.StartupPath, "Config.json"));
            lock (Messages) { Messages.Clear(); }
            Answer = DialogResult.Yes;
        }

        /// <summary>
        /// Rewrites data.json in place. Tests call this while the server is running and expect
        /// later requests to see the change.
        /// </summary>
        public static void EditData(Action<JObject> edit)
        {
            if (edit == null) { return; }
            JObject data = JObject.Parse(File.ReadAllText(DataFile));
            edit(data);
            File.WriteAllText(DataFile, data.ToString());
        }

        public static T Ui<T>(Func<T> func)
        {
            // Control.Invoke blocks until the delegate has run on the UI thread and passes its
            // exceptions back to the caller.
            return (T)host.Invoke(func);
        }

        public static void Ui(Action action)
        {
            host.Invoke(action);
        }

        public static T Get<T>(object owner, string name)
        {
            // If no field has this name, GetField returns null and the call throws
            // NullReferenceException.
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        //在界面线程上调用窗体的私有方法（事件处理）
        public static object Call(object owner, string name, params object[] args)
        {
            // Handlers are found by name alone. Exceptions from the method arrive wrapped in
            // TargetInvocationException.
            return Ui(() => owner.GetType().GetMethod(name, Any).Invoke(owner, args));
        }

        public static void Click(Form form, string button)
        {
            Ui(() => Get<Button>(form, button).PerformClick());
        }

        public static string[] Msgs()
        {
            // The list is copied under the lock because OnTick adds to it on the UI thread.
            lock (Messages) { return Messages.ToArray(); }
        }

        /// <summary>
        /// The condition is checked on the UI thread at least once, then every 200 ms until it
        /// holds or the time is up, when false is returned.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Ui(condition))
            {
                if (DateTime.Now > end) { return false; }
                Thread.Sleep(200);
            }
            return true;
        }

        //登录对话框的应答
        public static Action<Form> Login(string mobile = "13800000001", string password = "123456", bool isAutoLogin = false)
        {
            // The returned action can be applied several times to the same login dialog, as
            // StartTests does for retries.
            return form =>
            {
                Get<TextBox>(form, "txtMobile").Text = mobile;
                Get<TextBox>(form, "txtPassword").Text = password;
                Get<CheckBox>(form, "chkAutoLogin").Checked = isAutoLogin;
                Get<Button>(form, "btnLogin").PerformClick();
            };
        }

        //按服务器的相册列表把相册加入主窗体，和添加相册窗体一样
        public static void AddAlbums(frmMain form, params string[] albumIds)
        {
            // Albums are fetched with the current login. An unknown ID makes Find return null, and
            // that null is passed on to the form.
            List<Album> albums = CommonUtil.GetAlbumList().Data;
            foreach (string albumId in albumIds)
            {
                Ui(() => form.AddRetouchAlbum(albums.Find(a => a.ID == albumId)));
            }
            // The grid is refreshed once, after all albums have been added.
            Call(form, "RefreshGrid");
        }

        //设置好两个文件夹，登录，添加相册
        public static frmMain StartReady(params string[] albumIds)
        {
            // Both folders are created and saved before the form starts, so it reads them at
            // startup.
            Directory.CreateDirectory(Down);
            Directory.CreateDirectory(Up);
            CommonUtil.SaveConfig(new CommonConfig() { DownloadPath = Down, UploadPath = Up });
            frmMain form = Start(Login());
            AddAlbums(form, albumIds);
            return form;
        }

        //准备好后启动
        public static frmMain StartRun(params string[] albumIds)
        {
            frmMain form = StartReady(albumIds);
            Click(form, "btnStart");
            return form;
        }

        public static object Cell(frmMain form, int row, string column)
        {
            return Ui(() => Get<DataGridView>(form, "dgvAlbum").Rows[row].Cells[column].Value);
        }

        //启动程序（frmMain），依次应答给出的对话框
        public static frmMain Start(params Action<Form>[] dialogs)
        {
            // Answers are queued before the form is shown, so they are ready in order for the
            // dialogs that startup opens.
            foreach (Action<Form> dialog in dialogs) { Dialogs.Enqueue(dialog); }
            return Ui(() =>
            {
                frmMain form = new frmMain();
                form.Show();
                return form;
            });
        }
    }
}
