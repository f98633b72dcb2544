using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using LibConfigCS.xml;

namespace LibConfigCS
{
    public partial class versionInfo : Form
    {
        // document for Windows API SHGetFileInfo() is http://msdn.microsoft.com/ja-jp/library/windows/desktop/bb762179(v=vs.85).aspx
        [DllImport("shell32.dll")]
        private static extern IntPtr SHGetFileInfo(string pszPath,
            uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);

        /// <summary>
        /// Passed by reference to SHGetFileInfo with Marshal.SizeOf(shinfo) as its size, so the
        /// field order and the fixed string lengths of 260 and 80 characters must stay as they are.
        /// </summary>
        private struct SHFILEINFO
        {
            public IntPtr hIcon;
            public IntPtr iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        };

        /// <summary>
        /// SHGFI_LARGEICON is zero, so passing SHGFI_ICON alone returns the large icon.
        /// </summary>
        private const uint SHGFI_ICON = 0x000000100;
        private const uint SHGFI_LARGEICON = 0x000000000;
        private const uint SHGFI_SMALLICON = 0x000000001;
        private const string VERSION_TITLE = "Version ";

        /// <summary>
        /// args[0] must be a Messages or null. An empty array throws IndexOutOfRangeException,
        /// another type throws InvalidCastException, and null sends initialize_form to its fallback
        /// branch.
        /// </summary>
        public versionInfo(params object[] args)
        {
            this.messages = (Messages)args[0];
            InitializeComponent();
        }

        private void versionInfo_Load(object sender, EventArgs e)
        {
            initialize_form();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void initialize_form()
        {
            if (messages == null)
            {
                MessageBox.Show("The file of Messages is empty.It is in an abnormal state.", "System error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Version.Text = VERSION_TITLE + this.AssemblyVersion;
            }
            else
            {
                this.Text = this.messages.InfoDlgTitle;
                this.okButton.Text = this.messages.InfoOKButton;
                this.Version.Text = this.messages.VersionTitle + this.AssemblyVersion;
            }
            this.ProductName.Text = this.AssemblyProduct;

            this.Copyright.Text = this.AssemblyCopyright;
            this.CompanyName.Text = this.AssemblyCompany;
            //
            // get application Icon
            //
            Icon icon = null;
            SHFILEINFO shinfo = new SHFILEINFO();
            // 
            // Win32 API SHGetFileInfo()
            //   I need get a Icon of default application from windows.
            // 
            IntPtr hSuccess = SHGetFileInfo(Assembly.GetEntryAssembly().Location,
                                            0, ref shinfo, (uint)Marshal.SizeOf(shinfo),
                                            SHGFI_ICON);

            // A zero return means no icon was obtained, so the stock application icon is used
            // instead.
            if (hSuccess != IntPtr.Zero)
            {
                // success
                icon = System.Drawing.Icon.FromHandle(shinfo.hIcon);
            }
            else
            {
                // I cat not get a Icon from Windows .
                icon = SystemIcons.Application;
            }
            this.appIcon.Image = icon.ToBitmap();
        }

        #region Assembly Attribute Accessors

        public string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                // Each accessor returns the first matching attribute, or an empty string when the
                // assembly declares none.
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }
        public string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }
        public string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }
        public string AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
        #endregion
    }
}
