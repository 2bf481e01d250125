// Stand-in for the IPAddressControlLib library, which the NuGet registry does not serve.
// Only what the login window uses: a text field whose Text is the IP address, with the
// designer's AllowInternalTab, AutoHeight and ReadOnly.
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : TextBox
    {
        public bool AllowInternalTab { get; set; }

        public bool AutoHeight { get; set; }
    }
}
