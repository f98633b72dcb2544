using System.Windows.Forms;
using Xunit;

namespace LibConfigCS.Tests
{
    public class VersionInfoTests : FormTestBase
    {
        [Fact]
        public void VersionDialogShowsTheAssemblyAndOkClosesIt()
        {
            versionInfo dialog = new versionInfo(LoadMessages());
            dialog.Show();
            Assert.Equal("Version information", dialog.Text);
            Assert.Equal("LibConfigCS", Find<Label>(dialog, "ProductName").Text);
            Assert.Equal("Version 1.0.0.0", Find<Label>(dialog, "Version").Text);
            Assert.Equal("Copyright © 2014  Example Vendor Corp.", Find<Label>(dialog, "Copyright").Text);
            Assert.Equal("Example Vendor Corp.", Find<Label>(dialog, "CompanyName").Text);
            Assert.NotNull(Find<PictureBox>(dialog, "appIcon").Image);

            // PerformClick runs the click handler; closing a form opened with Show disposes it,
            // which the IsDisposed assertion relies on.
            Find<Button>(dialog, "okButton").PerformClick();
            Assert.True(dialog.IsDisposed);
        }
    }
}
