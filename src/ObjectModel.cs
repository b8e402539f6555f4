namespace Microsoft.Office.Interop.Excel
{
    // The object-model types that event parameters name. Nothing here calls a member of them, so
    // they are empty; the event source passes its own objects through them.
    public interface Range { }
    public interface Hyperlink { }
    public interface PivotTable { }
    public interface TableObject { }
    public interface Workbook { }
    public interface Window { }
    public interface Chart { }
    public interface ProtectedViewWindow { }
    public interface XmlMap { }
    public interface ModelChanges { }
}
