/*
 * Gives the tests one long-lived UI thread, separate user settings, and automatic handling of
 * modal windows. Run queues a test body onto that thread and waits for it. A WinForms timer on the
 * thread calls Tick every 50 ms; Tick records and answers message boxes and hands each visible
 * form to the first matching handler registered by When. Handlers are single-use and run through
 * BeginInvoke, so a test registers one before the action that opens its dialog. Get, Call and
 * Click reach private controls and event methods by reflection.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DllShare;

namespace プロジェクタ自動制御.Tests
{
    /// <summary>
    /// テスト用: 一時ユーザー領域 (アプリケーションデータ・レジストリ)、１本の画面スレッド、
    /// モーダル画面とメッセージボックスの自動操作
    /// </summary>
    internal static class TestUi
    {
        /// <summary>
        /// One folder per test process, shared by all its tests; the config and site folders live
        /// under it.
        /// </summary>
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "pac-test-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Text of each message box seen, in order. Tests compare the last entry, or the count
        /// before and after an action.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>
        /// The result given to each message box. It stays at whatever value the last test set.
        /// </summary>
        public static DialogResult Answer = DialogResult.Yes;

        private static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
        /// <summary>
        /// Read and changed only on the UI thread: When is called inside Run bodies, and Tick runs
        /// on the timer.
        /// </summary>
        private static readonly List<Func<Form, bool>> Handlers = new List<Func<Form, bool>>();
        /// <summary>
        /// The first exception thrown by a handler during the current Run. Run rethrows it only if
        /// the body itself did not fail.
        /// </summary>
        private static Exception HandlerError;

        static TestUi()
        {
            // 新しいユーザーとして起動する: レジストリは HOME (test.runsettings、テストの前に空にする)、
            // アプリケーションデータは一時フォルダ。試用期間の初回起動日はこの実行で記録される
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, "config"));
            CApp.Setup(@"Software\TaltaVia\プロジェクタ自動制御\");
            new Thread(() =>
            {
                // A WinForms timer fires only while this thread processes messages, which happens
                // when a body shows a modal dialog or pumps. Between bodies the thread blocks on
                // the queue.
                var Timer = new System.Windows.Forms.Timer() { Interval = 50 };
                Timer.Tick += (s, e) => Tick();
                Timer.Start();
                // Blocks until Run adds a body, so bodies run one at a time in the order they were
                // added.
                foreach (Action Body in Queue.GetConsumingEnumerable())
                {
                    Body();
                }
            }) { IsBackground = true }.Start();
        }

        public static string DataPath => CApp.GetUserAppDataPath() + "\\DATA\\ScheduleData.xml";

        /// <summary>画面スレッドで実行する</summary>
        public static void Run(Action Body)
        {
            Exception Error = null;
            var Done = new ManualResetEventSlim();
            Queue.Add(() =>
            {
                try { Body(); }
                catch (Exception ex) { Error = ex; }
                finally
                {
                    // A body error takes precedence over a handler error. Either way, handlers,
                    // errors and open forms are cleared before the next body runs.
                    Error = Error ?? HandlerError;
                    HandlerError = null;
                    Handlers.Clear();
                    foreach (Form F in Application.OpenForms.Cast<Form>().ToList()) F.Dispose();
                    Done.Set();
                }
            });
            // Waits up to 60 seconds. A dialog that no handler closes keeps the UI thread busy and
            // ends in TimeoutException here.
            if (!Done.Wait(TimeSpan.FromSeconds(60))) throw new TimeoutException();
            // Rethrown on the calling thread, with the original exception kept as InnerException.
            if (Error != null) throw new Exception(Error.Message, Error);
        }

        /// <summary>次に表示された T の画面を操作する</summary>
        public static void When<T>(Action<T> Handle) where T : Form
        {
            Handlers.Add(F =>
            {
                // Returning false for a form of another type, or one not yet visible, keeps the
                // handler for a later tick.
                if (!(F is T Dlg) || !F.Visible) return false;
                // Posts the handler to run after Tick returns, inside the dialog's own message
                // loop, so it can click buttons that open further dialogs.
                F.BeginInvoke(new Action(() =>
                {
                    try { Handle(Dlg); }
                    catch (Exception ex) { HandlerError = HandlerError ?? ex; F.Close(); }
                }));
                return true;
            });
        }

        /// <summary>条件が成立するまでメッセージを処理する</summary>
        public static bool Pump(Func<bool> Until, int Milliseconds = 5000)
        {
            // Returns false once the limit passes (5000 ms by default). The condition is checked
            // before each pass, so a condition that is already true returns at once.
            DateTime Limit = DateTime.Now.AddMilliseconds(Milliseconds);
            while (!Until())
            {
                if (DateTime.Now > Limit) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        private static void Tick()
        {
            foreach (Form F in Application.OpenForms.Cast<Form>().ToList())
            {
                // Message boxes are found by their internal form type name, and their text is read
                // from a private field.
                if (F.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)Get<object>(F, "msgbox_text"));
                    // Setting DialogResult closes the box with the current Answer.
                    F.DialogResult = Answer;
                }
                else
                {
                    // FirstOrDefault stops at the first handler that accepts the form, so earlier
                    // registrations win and only that handler is removed.
                    var Handler = Handlers.FirstOrDefault(H => H(F));
                    if (Handler != null) Handlers.Remove(Handler);
                }
            }
        }

        /// <summary>非公開のメンバー (画面部品など) を取得</summary>
        public static T Get<T>(object Obj, string Name)
        {
            // Walks up the base types, because GetField with NonPublic does not return private
            // fields declared in a base class. Throws MissingFieldException if no class declares
            // the name, and the cast throws if the field's value is not a T.
            for (Type Ty = Obj.GetType(); Ty != null; Ty = Ty.BaseType)
            {
                FieldInfo Field = Ty.GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (Field != null) return (T)Field.GetValue(Obj);
            }
            throw new MissingFieldException(Obj.GetType().Name, Name);
        }

        /// <summary>非公開のメソッド (イベント処理) を呼ぶ</summary>
        public static void Call(object Obj, string Name, params object[] Args)
        {
            // If no method has that name, GetMethod returns null and the Invoke call fails.
            Obj.GetType().GetMethod(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Obj, Args);
        }

        public static void Click(Form F, string Button)
        {
            Get<Button>(F, Button).PerformClick();
        }

        public static void ClickMenu(Form F, string Item)
        {
            Get<ToolStripMenuItem>(F, Item).PerformClick();
        }

        /// <summary>一覧のダブルクリック</summary>
        public static void DoubleClick(Form F, string Handler, int Column, int Row)
        {
            // Builds a left-button, two-click cell event for the given column and row and passes
            // it straight to the form's handler, with a null sender.
            Call(F, Handler, null, new DataGridViewCellMouseEventArgs(Column, Row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
        }

        /// <summary>Program.Main と同じ手順でメイン画面を開き、表示後に Body を実行して閉じる</summary>
        public static void MainForm(Action<CMainForm> Body)
        {
            // The handler disposes Action and closes the main window even if Body throws, which
            // lets ProgramMain return.
            When<CMainForm>(F =>
            {
                try { Body(F); }
                finally { F.Action.Dispose(); F.Close(); }
            });
            ProgramMain();
        }

        /// <summary>Program.Main を実行する (メイン画面が閉じるまで)</summary>
        public static void ProgramMain()
        {
            // Finds the non-public static Main by type name and invokes it on the calling thread
            // with no arguments.
            typeof(CMainForm).Assembly.GetType("プロジェクタ自動制御.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
        }
    }
}
