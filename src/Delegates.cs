using System.Windows.Forms;

namespace PSTConverterWizard
{
    // Callbacks that the worker threads hand to Invoke, so the controls are changed on the UI thread.
    public delegate void AddTreeNodeCallback(TreeNode parentNode, string strSource, int iImage, int iSelectedImage);
    public delegate void ProgressCallback(int action);
    public delegate void TreeNodeExpandCallback(TreeNode node);
    public delegate void TreeNodeIconCallback(TreeNode node);
    public delegate void NoticeVisibleCallback(bool visible);
    public delegate void ProgressStatusCallback(int action);
    public delegate void ConversionStatusCallback(int action);
    public delegate void PathTextCallback(string text);
    public delegate void SortTreeCallback();
}
