// One test per family's job: handlers get the source's calls with their arguments, a Cancel set by
// a handler reaches the source, a removed handler is no longer called, and Dispose leaves no sink.
namespace Tests
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Office.Interop.Excel;
    using Stubs;
    using Xunit;

    public class JobTests
    {
        /// <summary>
        /// Each test starts from a new instance, because xUnit builds the class once per test
        /// method, so the source, the log and the arguments are never shared between tests.
        /// </summary>
        private readonly EventSource source = new EventSource();
        /// <summary>
        /// The log of handler calls in the order they ran; Assert.Equal on a list compares that
        /// order too, so a handler that ran late or twice fails the test.
        /// </summary>
        private readonly List<string> got = new List<string>();
        /// <summary>
        /// These are passed as event arguments, and the expected strings assume each one prints as
        /// the name given to its constructor, for example "Sheet1" and "A1:B2".
        /// </summary>
        private readonly ModelObject book = new ModelObject("Book1");
        private readonly ModelObject sheet = new ModelObject("Sheet1");
        private readonly ModelObject range = new ModelObject("A1:B2");

        [Fact]
        public void AppEventsJob()
        {
            // Events returns the provider object typed as the event interface; the cast to
            // IDisposable throws if the provider does not implement it, so every test also checks
            // that.
            var events = source.Events<AppEvents_Event>();
            // The using block ends before the final Sinks check, so that check sees the state
            // right after Dispose.
            using ((IDisposable)events)
            {
                // The handler is kept in a variable so that the same delegate instance can be
                // removed later; a second copy of the same lambda would be a different delegate
                // and would match nothing.
                AppEvents_SheetChangeEventHandler change = (sh, target) => got.Add("SheetChange " + sh + " " + target);
                events.SheetChange += change;
                // A lambda with a ref parameter must state every parameter type, hence the typed
                // list; setting cancel to true is what the later Assert.True(cancelled) looks for.
                events.WorkbookBeforeSave += (Workbook wb, bool saveAsUI, ref bool cancel) => { got.Add("WorkbookBeforeSave " + wb + " " + saveAsUI); cancel = true; };
                // Raise calls the given method on the source's advised sinks, the way the source's
                // own interface would.
                source.Raise<AppEvents>(s => s.SheetChange(sheet, range));
                bool cancelled = false;
                // cancelled starts false and goes in by ref, so it can only be true afterwards if
                // the provider writes the handler's value back through the sink.
                source.Raise<AppEvents>(s => s.WorkbookBeforeSave(book, true, ref cancelled));
                events.SheetChange -= change;
                // This raise comes after the removal and must add nothing: the expected list below
                // has exactly two entries.
                source.Raise<AppEvents>(s => s.SheetChange(sheet, range));
                // saveAsUI is true, and a bool formats as "True" when it is joined to a string,
                // which gives "WorkbookBeforeSave Book1 True".
                Assert.Equal(new[] { "SheetChange Sheet1 A1:B2", "WorkbookBeforeSave Book1 True" }, got);
                Assert.True(cancelled);
            }
            // The inline BeforeSave handler was never removed, so an empty list here shows that
            // Dispose drops sinks that are still in use.
            Assert.Empty(source.Sinks<AppEvents>());
        }

        [Fact]
        public void WorkbookEventsJob()
        {
            var events = source.Events<WorkbookEvents_Event>();
            using ((IDisposable)events)
            {
                WorkbookEvents_NewSheetEventHandler newSheet = sh => got.Add("NewSheet " + sh);
                events.NewSheet += newSheet;
                events.BeforeClose += (ref bool cancel) => { got.Add("BeforeClose"); cancel = true; };
                source.Raise<WorkbookEvents>(s => s.NewSheet(sheet));
                bool cancelled = false;
                source.Raise<WorkbookEvents>(s => s.BeforeClose(ref cancelled));
                events.NewSheet -= newSheet;
                source.Raise<WorkbookEvents>(s => s.NewSheet(sheet));
                Assert.Equal(new[] { "NewSheet Sheet1", "BeforeClose" }, got);
                Assert.True(cancelled);
            }
            Assert.Empty(source.Sinks<WorkbookEvents>());
        }

        [Fact]
        public void DocEventsJob()
        {
            var events = source.Events<DocEvents_Event>();
            using ((IDisposable)events)
            {
                DocEvents_ChangeEventHandler change = target => got.Add("Change " + target);
                events.Change += change;
                events.BeforeRightClick += (Range target, ref bool cancel) => { got.Add("BeforeRightClick " + target); cancel = true; };
                source.Raise<DocEvents>(s => s.Change(range));
                bool cancelled = false;
                source.Raise<DocEvents>(s => s.BeforeRightClick(range, ref cancelled));
                events.Change -= change;
                source.Raise<DocEvents>(s => s.Change(range));
                Assert.Equal(new[] { "Change A1:B2", "BeforeRightClick A1:B2" }, got);
                Assert.True(cancelled);
            }
            Assert.Empty(source.Sinks<DocEvents>());
        }

        [Fact]
        public void ChartEventsJob()
        {
            var events = source.Events<ChartEvents_Event>();
            using ((IDisposable)events)
            {
                // The four values come out in parameter order, so MouseDown(1, 2, 30, 40) is
                // logged as "MouseDown 1 2 30 40".
                ChartEvents_MouseDownEventHandler mouseDown = (button, shift, x, y) => got.Add($"MouseDown {button} {shift} {x} {y}");
                events.MouseDown += mouseDown;
                events.BeforeRightClick += (ref bool cancel) => { got.Add("BeforeRightClick"); cancel = true; };
                source.Raise<ChartEvents>(s => s.MouseDown(1, 2, 30, 40));
                bool cancelled = false;
                source.Raise<ChartEvents>(s => s.BeforeRightClick(ref cancelled));
                events.MouseDown -= mouseDown;
                source.Raise<ChartEvents>(s => s.MouseDown(1, 2, 30, 40));
                Assert.Equal(new[] { "MouseDown 1 2 30 40", "BeforeRightClick" }, got);
                Assert.True(cancelled);
            }
            Assert.Empty(source.Sinks<ChartEvents>());
        }

        [Fact]
        public void OLEObjectEventsJob()
        {
            var events = source.Events<OLEObjectEvents_Event>();
            using ((IDisposable)events)
            {
                // This family's events take no arguments and no Cancel, so the test checks only
                // the call order and removal.
                OLEObjectEvents_GotFocusEventHandler gotFocus = () => got.Add("GotFocus");
                events.GotFocus += gotFocus;
                events.LostFocus += () => got.Add("LostFocus");
                source.Raise<OLEObjectEvents>(s => s.GotFocus());
                source.Raise<OLEObjectEvents>(s => s.LostFocus());
                events.GotFocus -= gotFocus;
                source.Raise<OLEObjectEvents>(s => s.GotFocus());
                Assert.Equal(new[] { "GotFocus", "LostFocus" }, got);
            }
            Assert.Empty(source.Sinks<OLEObjectEvents>());
        }

        [Fact]
        public void RefreshEventsJob()
        {
            var events = source.Events<RefreshEvents_Event>();
            using ((IDisposable)events)
            {
                // AfterRefresh(true) is logged as "AfterRefresh True"; BeforeRefresh is the event
                // that carries the by-ref Cancel here.
                RefreshEvents_AfterRefreshEventHandler afterRefresh = success => got.Add("AfterRefresh " + success);
                events.AfterRefresh += afterRefresh;
                events.BeforeRefresh += (ref bool cancel) => { got.Add("BeforeRefresh"); cancel = true; };
                source.Raise<RefreshEvents>(s => s.AfterRefresh(true));
                bool cancelled = false;
                source.Raise<RefreshEvents>(s => s.BeforeRefresh(ref cancelled));
                events.AfterRefresh -= afterRefresh;
                source.Raise<RefreshEvents>(s => s.AfterRefresh(true));
                Assert.Equal(new[] { "AfterRefresh True", "BeforeRefresh" }, got);
                Assert.True(cancelled);
            }
            Assert.Empty(source.Sinks<RefreshEvents>());
        }
    }
}
