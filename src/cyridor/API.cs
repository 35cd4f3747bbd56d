/*
 * Entry points for the host program. StartApp exits early if another copy is running. Otherwise it
 * sets up SQLite storage, registers object factories and reload actions, starts the asynchronous
 * loader and runs the main form until it closes. AddToolMenu, SetLog and GetMainForm all go
 * through MainForm.instance, which StartApp sets, so they depend on StartApp having run first.
 */
using litbuild;
using litbuild.Table;
using System.Windows.Forms;
using Interop;

namespace cyridor
{
    public class API
    {
        static public void ShowPlanForm()
        {
            var frmplan = new CronScheduler.MainForm();
            frmplan.ShowDialog();
            frmplan.Dispose();
        }
        static public void ShowLogForm()
        {
            using (var frmlog = new Reporting.Ui.MainForm())
            {
                frmlog.ShowDialog();
            }
        }
        static public void StartApp()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // check is true, so any process with the same name counts as a running copy. This
            // first use of ProcessWindows also installs its error handlers before any form is
            // created.
            var proc = ProcessWindows.GetOtherInstance(true);
            if (proc != null)
            {
                ProcessWindows.ActivateWindow(proc);
                return;
            }

            litbuild.Table.DbConfig.InitializeSqliteDBConfig(System.Data.SQLite.SQLiteConnection.CreateFile);
            Config.GetIJob = () => new Job();
            Config.GetIGroup = () => new Group();
            Config.GetIPost = () => new Post();
            Config.GetICron = () => new Cron();
            Config.GetStats = () => new Stats();
            AsynLoader.LoadAction += JobManager.ReloadJob;
            AsynLoader.LoadAction += GroupManager.ReloadGroup;
            AsynLoader.LoadAction += CronManager.ReloadCron;
            // CronEnable is read only once, here, so cron starts at load only if it was enabled
            // when the app launched.
            if (CronManager.CronEnable)
                AsynLoader.LoadAction += CronManager.StartCron;
           
            // Factories and load actions are registered before this call so the loader can use
            // them.
            AsynLoader.StartLoader();

            MainForm.instance = new MainForm();
            Application.Run(MainForm.instance);
        }
        static public void AddToolMenu(ToolStripMenuItem tsmi)
        {
            MainForm.instance.AddToolMenu(tsmi);
        }
        static public void SetLog(string log)
        {
            MainForm.instance.SetLog(log);
        }
        static public Form GetMainForm()
        {
            return MainForm.instance;
        }
    }
}
