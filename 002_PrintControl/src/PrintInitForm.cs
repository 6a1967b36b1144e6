/*
 * Registers this executable as the handler of a custom URL scheme under HKEY_CLASSES_ROOT, so a
 * link using that scheme starts the program with the whole link as its argument. The button click
 * removes any old key tree first and then rebuilds it; on success it shows a message and exits,
 * while a failure shows the registry error and leaves the form open.
 */
using System;
using System.Windows.Forms;

namespace PrintControl
{
    public partial class PrintInitForm : Form
    {
        public PrintInitForm()
        {
            InitializeComponent();
        }

        private void bntInit_Click(object sender, EventArgs e)
        {
            RegisterDelete();
            if (RegisterInit())
            {
                System.Windows.Forms.MessageBox.Show("初始化打印组件成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Application.Exit();
                return;
            }
        }

        /// <summary>
        /// 删除注册表 HKEY_CLASSES_ROOT\chulinprint
        /// </summary>
        public void RegisterDelete()
        {
            Microsoft.Win32.RegistryKey HKLM = Microsoft.Win32.Registry.ClassesRoot;
            try
            {
                // Throws when the key is missing, which the empty catch absorbs, so a first
                // install proceeds to RegisterInit.
                HKLM.DeleteSubKeyTree( "TorreTorPrint");
                HKLM.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 初始化注册表
        /// HKEY_CLASSES_ROOT\chulinprint
        ///		|--(默认)	REG_SZ	URL:chulinprint Protocol Handler
        ///		|--URL Protocol	REG_SZ	
        ///		|--shell
        ///		|--open
        ///		|--command
        ///		|--(默认)	REG_SZ	"程序路径" "%1"
        /// </summary>
        public bool RegisterInit()
        {
            // Writing under HKEY_CLASSES_ROOT can fail without administrator rights; any exception
            // lands in the catch, which reports it and returns false.
            try
            {
                string appPath = System.Windows.Forms.Application.ExecutablePath;//获取启动程序路径及程序名
                Microsoft.Win32.RegistryKey HKLM = Microsoft.Win32.Registry.ClassesRoot;

                //--------------------------------------------
                //生成键名					TorreTorPrint 
                //键值类型					REG_SZ 	
                //键值					        URL:TorreTorPrint Protocol Handler
                Microsoft.Win32.RegistryKey printKey = HKLM.OpenSubKey("TorreTorPrint", true);

                if (printKey == null)
                {
                    printKey = HKLM.CreateSubKey("TorreTorPrint");
                }
                printKey.SetValue("", "URL:TorreTorPrint Protocol Handler", Microsoft.Win32.RegistryValueKind.String);
                //--------------------------------------------
                //字符串值名					URL Protocol
                //数据类型					REG_SZ 	
                //键值					        无
                printKey.SetValue("URL Protocol", "", Microsoft.Win32.RegistryValueKind.String);
                //--------------------------------------------
                //HKEY_CLASSES_ROOT\TorreTorPrint\shell\open\command
                //--------------------------------------------
                Microsoft.Win32.RegistryKey key = printKey.CreateSubKey("shell").CreateSubKey("open").CreateSubKey("command");
                //--------------------------------------------
                //字符串值名					默认
                //类型					REG_SZ 	
                //数据				        "程序路径" "%1"
                key.SetValue("", "\"" + appPath + "\" \"%1\"", Microsoft.Win32.RegistryValueKind.String);
                key.Close();
                printKey.Close();

                HKLM.Close();
                
                return true;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("写入注册表错误：" + e.Message);
                return false;
            }
        }
    }
}
