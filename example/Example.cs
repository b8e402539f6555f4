// Does the host's part for the library: gets each family's events from the stand-in event source
// (stubs/) as a caller's runtime would, adds and removes handlers, and has the source raise events.
using System;
using Microsoft.Office.Interop.Excel;
using Stubs;

/// <summary>
/// Drives each event family through the same steps with Run, then takes one RefreshEvents source
/// through removing its last handler, re-adding it, and a removal that matches nothing; all output
/// goes to the console.
/// </summary>
internal static class Example
{
    /// <summary>
    /// Action&lt;T&gt; cannot carry a ref parameter, so this delegate lets Run pass a call that
    /// hands the sink a ref bool and then reads back what the handler wrote.
    /// </summary>
    private delegate void CancelCall<T>(T sink, ref bool cancel);

    private static void Main()
    {
        var source = new EventSource();
        // These objects serve only as event arguments, so each handler's printed line shows which
        // one arrived.
        var book = new ModelObject("Book1");
        var sheet = new ModelObject("Sheet1");
        var range = new ModelObject("Sheet1!A1:B2");

        var app = source.Events<AppEvents_Event>();
        // The first handler is kept in a variable because removal matches the delegate instance
        // that was added; a fresh lambda passed to -= later would not equal it.
        AppEvents_WorkbookOpenEventHandler appFirst = wb => Print("first WorkbookOpen handler got " + wb);
        app.WorkbookOpen += appFirst;
        app.WorkbookOpen += wb => Print("second WorkbookOpen handler got " + wb);
        // Assigning to cancel is the only way a value travels back, since the parameter is ref;
        // Run then prints what the source ends up with.
        app.WorkbookBeforeClose += (Workbook wb, ref bool cancel) => { Print("WorkbookBeforeClose handler got " + wb + ", sets Cancel"); cancel = true; };
        Run<AppEvents>(source, "AppEvents", app, s => s.WorkbookOpen(book), (AppEvents s, ref bool c) => s.WorkbookBeforeClose(book, ref c), () => app.WorkbookOpen -= appFirst);

        var workbook = source.Events<WorkbookEvents_Event>();
        WorkbookEvents_SheetChangeEventHandler workbookFirst = (sh, target) => Print("first SheetChange handler got " + sh + ", " + target);
        workbook.SheetChange += workbookFirst;
        workbook.SheetChange += (sh, target) => Print("second SheetChange handler got " + sh + ", " + target);
        workbook.BeforeSave += (bool saveAsUI, ref bool cancel) => { Print("BeforeSave handler got SaveAsUI = " + saveAsUI + ", sets Cancel"); cancel = true; };
        Run<WorkbookEvents>(source, "WorkbookEvents", workbook, s => s.SheetChange(sheet, range), (WorkbookEvents s, ref bool c) => s.BeforeSave(true, ref c), () => workbook.SheetChange -= workbookFirst);

        var doc = source.Events<DocEvents_Event>();
        DocEvents_SelectionChangeEventHandler docFirst = target => Print("first SelectionChange handler got " + target);
        doc.SelectionChange += docFirst;
        doc.SelectionChange += target => Print("second SelectionChange handler got " + target);
        doc.BeforeDoubleClick += (Range target, ref bool cancel) => { Print("BeforeDoubleClick handler got " + target + ", sets Cancel"); cancel = true; };
        Run<DocEvents>(source, "DocEvents", doc, s => s.SelectionChange(range), (DocEvents s, ref bool c) => s.BeforeDoubleClick(range, ref c), () => doc.SelectionChange -= docFirst);

        var chart = source.Events<ChartEvents_Event>();
        ChartEvents_SeriesChangeEventHandler chartFirst = (series, point) => Print("first SeriesChange handler got series " + series + ", point " + point);
        chart.SeriesChange += chartFirst;
        chart.SeriesChange += (series, point) => Print("second SeriesChange handler got series " + series + ", point " + point);
        chart.BeforeDoubleClick += (int element, int arg1, int arg2, ref bool cancel) => { Print("BeforeDoubleClick handler got element " + element + " (" + arg1 + ", " + arg2 + "), sets Cancel"); cancel = true; };
        Run<ChartEvents>(source, "ChartEvents", chart, s => s.SeriesChange(2, 7), (ChartEvents s, ref bool c) => s.BeforeDoubleClick(3, 1, 4, ref c), () => chart.SeriesChange -= chartFirst);

        var ole = source.Events<OLEObjectEvents_Event>();
        OLEObjectEvents_GotFocusEventHandler oleFirst = () => Print("first GotFocus handler called");
        ole.GotFocus += oleFirst;
        ole.GotFocus += () => Print("second GotFocus handler called");
        // Passing null as raiseCancel makes Run skip its cancel step for this family.
        Run<OLEObjectEvents>(source, "OLEObjectEvents", ole, s => s.GotFocus(), null, () => ole.GotFocus -= oleFirst);

        var refresh = source.Events<RefreshEvents_Event>();
        RefreshEvents_AfterRefreshEventHandler refreshFirst = success => Print("first AfterRefresh handler got Success = " + success);
        refresh.AfterRefresh += refreshFirst;
        refresh.AfterRefresh += success => Print("second AfterRefresh handler got Success = " + success);
        refresh.BeforeRefresh += (ref bool cancel) => { Print("BeforeRefresh handler called, sets Cancel"); cancel = true; };
        Run<RefreshEvents>(source, "RefreshEvents", refresh, s => s.AfterRefresh(true), (RefreshEvents s, ref bool c) => s.BeforeRefresh(ref c), () => refresh.AfterRefresh -= refreshFirst);

        Console.WriteLine("RefreshEvents, last removal and a new add:");
        // A separate source here means the counts printed below come only from this block's own
        // adds and removes.
        var other = new EventSource();
        var events = other.Events<RefreshEvents_Event>();
        RefreshEvents_AfterRefreshEventHandler handler = success => Print("AfterRefresh handler got Success = " + success);
        events.AfterRefresh += handler;
        events.AfterRefresh -= handler;
        Print("last handler removed: the point's reference count is " + other.References<RefreshEvents>() + ", " + other.Sinks<RefreshEvents>().Count + " sinks");
        // Lookups is read before the re-add so that the next Print shows only the lookups the
        // re-add itself caused.
        int lookups = other.Lookups;
        events.AfterRefresh += handler;
        Print("added again: the source was looked up " + (other.Lookups - lookups) + " more time");
        other.Raise<RefreshEvents>(s => s.AfterRefresh(false));
        // This lambda is a new delegate that equals none of those added, so the removal has
        // nothing to match; the sink count printed next should still include the AfterRefresh
        // sink.
        events.BeforeRefresh -= (ref bool cancel) => cancel = true;
        Print("removed a BeforeRefresh handler never added: still " + other.Sinks<RefreshEvents>().Count + " sink");
        other.Raise<RefreshEvents>(s => s.AfterRefresh(true));
        events.AfterRefresh -= handler;
        Print("last handler removed: the point's reference count is " + other.References<RefreshEvents>());
    }

    /// <summary>
    /// Runs the steps in a fixed order: raise with both handlers attached, raise the cancelable
    /// event and print Cancel, remove the first handler, raise again so only the second answers,
    /// then dispose and print what is left. events is typed object so that any family's event
    /// interface fits.
    /// </summary>
    private static void Run<T>(EventSource source, string family, object events, Action<T> raise, CancelCall<T> raiseCancel, Action removeFirst)
    {
        Console.WriteLine(family + ":");
        source.Raise(raise);
        if (raiseCancel != null)
        {
            bool cancel = false;
            // The lambda captures cancel, so the ref refers to the captured variable itself, and
            // whatever the handler writes is still in cancel when the next line prints it.
            source.Raise<T>(sink => raiseCancel(sink, ref cancel));
            Print("the source sees Cancel = " + cancel);
        }
        removeFirst();
        Print("first handler removed, raised again:");
        source.Raise(raise);
        ((IDisposable)events).Dispose();
        Print("disposed: " + source.Sinks<T>().Count + " sinks left, the point's reference count is " + source.References<T>());
    }

    private static void Print(string line)
    {
        // The two spaces indent handler output under the family heading that Run writes.
        Console.WriteLine("  " + line);
    }
}
