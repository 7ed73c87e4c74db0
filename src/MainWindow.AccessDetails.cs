using System.Windows.Forms;

namespace PSTConverterWizard {
    public partial class MainWindow : Form  {
        #region Methods


        private void GetAccessDetails(ref string keyRegistryPath, ref string valueKey, ref string lblInfoCaption, ref string lblInfoTooltip, ref string captionText) {
            switch (licenseMethodType) {
                case 0:
                    keyRegistryPath = "Software\\PdfAddInForOffice";
                    valueKey = "PID";
                    lblInfoCaption = "Registry Key";
                    lblInfoTooltip = "Use this tooltip as a guidance about the technical issues.";
                    captionText = "Diagnostic";
                    break;
                case 1:
                    keyRegistryPath = "Software\\PdfAddInForWord";
                    valueKey = "PID";
                    lblInfoCaption = "Registry Key";
                    lblInfoTooltip = "For Advanced Users. Set a license in your Registry.";
                    break;
                case 2:
                    keyRegistryPath = "Software\\PdfAddInForOutlook";
                    valueKey = "trial";
                    lblInfoCaption = "Trial Key";
                    lblInfoTooltip = "Use this tooltip as a guidance about the technical issues.";
                    break;
                case 3:
                    keyRegistryPath = "Software\\PdfAddInForOffice";
                    valueKey = "trial";
                    lblInfoCaption = "Trial Key";
                    lblInfoTooltip = "Use this tooltip as a guidance about the technical issues.";
                    break;
                case 4:
                    keyRegistryPath = "Software\\PdfAddInForOutlook";
                    valueKey = "trial";
                    lblInfoCaption = "Trial Key";
                    lblInfoTooltip = "Use this tooltip as a guidance about the technical issues.";
                    break;
                default:
                    break;
            }
        }

        #endregion
    }
}
