// Stand-in for the Microsoft.Reporting.WinForms namespace (the report viewer control), which
// ClassData.cs imports but whose types nothing in the project uses. The control shows nothing.
namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : System.Windows.Forms.Control
    {
    }
}
