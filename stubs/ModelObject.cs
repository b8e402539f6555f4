// Stand-in for the application's objects that events pass (a workbook, sheet, range, chart, ...):
// only a name, so that a handler can tell which one it got.
namespace Stubs
{
    using Microsoft.Office.Interop.Excel;

    public sealed class ModelObject : Range, Hyperlink, PivotTable, TableObject, Workbook, Window, Chart, ProtectedViewWindow, XmlMap, ModelChanges
    {
        public ModelObject(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
