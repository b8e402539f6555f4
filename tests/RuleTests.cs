// The rules the providers rest on, each as one theory over the six families (each family has its
// own copy of the code).
namespace Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Stubs;
    using Xunit;

    /// <summary>
    /// Family reaches one family's provider, event interface and source interface by reflection, so
    /// each theory runs the same steps against every family named in Family.Names.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// MemberData wants one object[] per case, so each family name becomes a row with a single
        /// element.
        /// </summary>
        public static IEnumerable<object[]> Families => Family.Names.Select(name => new object[] { name });

        [Theory]
        [MemberData(nameof(Families))]
        public void EachEventGetsOnlyTheSourceCallOfItsName(string name)
        {
            var family = new Family(name);
            var source = new EventSource();
            object events = family.EventsOf(source);
            using ((IDisposable)events)
            {
                // Comparing the sorted names ties each event to the source method of the same
                // name, and the check fails if either side has an extra member or one is missing.
                Assert.Equal(family.SourceInterface.GetMethods().Select(m => m.Name).OrderBy(n => n), family.Events.Select(e => e.Name).OrderBy(n => n));
                foreach (EventInfo e in family.Events)
                {
                    var calls = new List<object[]>();
                    // calls records the arguments of every call to this handler, so one raise can
                    // be checked for both whether the handler ran and what it received.
                    Delegate handler = Family.Handler(e, calls);
                    family.Add(events, e, handler);
                    foreach (EventInfo raised in family.Events)
                    {
                        object[] args = family.Arguments(raised.Name);
                        // The copy keeps the arguments as they were sent, because Raise writes
                        // by-ref values back into args.
                        object[] passed = (object[])args.Clone();
                        // Every event in the family is raised while only e has a handler, so the
                        // handler must run once for its own name and never for any other.
                        family.Raise(source, raised.Name, args);
                        if (raised == e)
                        {
                            // The handler sets every ref bool (Cancel) to true: that reaches the source.
                            Assert.Equal(passed, Assert.Single(calls));
                            // After the raise, every bool in args must read true and every other
                            // argument must be unchanged; for a lone Cancel, [false] becomes
                            // [true].
                            Assert.Equal(passed.Select(a => a is bool ? (object)true : a), args);
                        }
                        else
                        {
                            Assert.Empty(calls);
                        }
                        // The list is cleared so that the next raise is judged on its own.
                        calls.Clear();
                    }
                    family.Remove(events, e, handler);
                    // Once its only handler is removed, raising e must reach nothing.
                    family.Raise(source, e.Name);
                    Assert.Empty(calls);
                }
            }
        }

        [Theory]
        [MemberData(nameof(Families))]
        public void OnlyTheFirstAddLooksThePointUpAndEachAddAdvisesItsOwnSink(string name)
        {
            var family = new Family(name);
            var source = new EventSource();
            object events = family.EventsOf(source);
            using ((IDisposable)events)
            {
                EventInfo e = family.Events[0];
                var calls = new List<object[]>();
                Delegate handler = Family.Handler(e, calls);
                family.Add(events, e, handler);
                // The first Add looks up the connection point once; the second Add reuses it, so
                // Lookups stays at 1.
                Assert.Equal(1, source.Lookups);
                family.Add(events, e, handler);
                Assert.Equal(1, source.Lookups);
                // Each Add advises its own sink even when the same delegate is added twice, so
                // there are two distinct sinks and one raise calls the handler twice.
                Assert.Equal(2, family.Sinks(source).Distinct().Count());
                family.Raise(source, e.Name);
                Assert.Equal(2, calls.Count);
                family.Remove(events, e, handler);
                family.Raise(source, e.Name);
                // Removing one of the two equal handlers unadvises a single sink, so the next
                // raise adds one call: 2 + 1 = 3.
                Assert.Equal(3, calls.Count);
                family.Remove(events, e, handler);
                Assert.Empty(family.Sinks(source));
            }
        }

        [Theory]
        [MemberData(nameof(Families))]
        public void RemoveTakesOnlyTheFirstMatchAndIgnoresUnknownHandlers(string name)
        {
            var family = new Family(name);
            var source = new EventSource();
            object events = family.EventsOf(source);
            EventInfo e = family.Events[0];
            Delegate first = Family.Handler(e, new List<object[]>());
            Delegate second = Family.Handler(e, new List<object[]>());
            family.Remove(events, e, first);
            // A Remove before any Add does not throw and does not look up the point.
            Assert.Equal(0, source.Lookups);
            using ((IDisposable)events)
            {
                family.Add(events, e, first);
                family.Add(events, e, second);
                family.Add(events, e, first);
                List<object> sinks = family.Sinks(source);
                family.Remove(events, e, first);
                // The adds give sinks [s1, s2, s3]; removing first unadvises only s1, the earliest
                // match, which leaves [s2, s3].
                Assert.Equal(sinks.Skip(1), family.Sinks(source));
                family.Remove(events, e, Family.Handler(e, new List<object[]>()));
                // A delegate that was never added, on e or on an event with no handlers at all,
                // matches nothing, so the sinks stay [s2, s3].
                family.Remove(events, family.Events[1], Family.Handler(family.Events[1], new List<object[]>()));
                Assert.Equal(sinks.Skip(1), family.Sinks(source));
            }
        }

        [Theory]
        [MemberData(nameof(Families))]
        public void TheLastRemovalReleasesThePointAndTheNextAddConnectsAgain(string name)
        {
            var family = new Family(name);
            var source = new EventSource();
            object events = family.EventsOf(source);
            using ((IDisposable)events)
            {
                EventInfo e = family.Events[0];
                EventInfo other = family.Events[1];
                var calls = new List<object[]>();
                Delegate handler = Family.Handler(e, calls);
                Delegate otherHandler = Family.Handler(other, new List<object[]>());
                family.Add(events, e, handler);
                family.Add(events, other, otherHandler);
                family.Remove(events, e, handler);
                // The point stays held while any event of the family still has a sink, not per
                // event.
                Assert.NotEqual(0, family.References(source));
                family.Remove(events, other, otherHandler);
                Assert.Empty(family.Sinks(source));
                Assert.Equal(0, family.References(source));
                family.Add(events, e, handler);
                // The point released at the last removal is not reused: the next Add looks it up
                // again, which makes two lookups in total.
                Assert.Equal(2, source.Lookups);
                Assert.NotEqual(0, family.References(source));
                family.Raise(source, e.Name);
                Assert.Single(calls);
                family.Remove(events, e, handler);
                Assert.Equal(0, family.References(source));
            }
        }

        [Theory]
        [MemberData(nameof(Families))]
        public void AnAddFailsWithTheSourcesErrorWhenThePointIsMissingAndRetriesTheLookup(string name)
        {
            var family = new Family(name);
            // The source is built for another family's source interface, so it offers no point for
            // this family.
            Type another = new Family(Family.Names.First(n => n != name)).SourceInterface;
            var source = new EventSource(another);
            object events = family.EventsOf(source);
            EventInfo e = family.Events[0];
            Delegate handler = Family.Handler(e, new List<object[]>());
            var error = Assert.Throws<COMException>(() => family.Add(events, e, handler));
            Assert.Equal(EventSource.CONNECT_E_NOCONNECTION, error.ErrorCode);
            // A failed lookup is not kept, so the second Add tries again and fails the same way,
            // giving Lookups = 2.
            Assert.Throws<COMException>(() => family.Add(events, e, handler));
            Assert.Equal(2, source.Lookups);
        }

        [Theory]
        [MemberData(nameof(Families))]
        public void AContainerWithoutConnectionPointsFailsAtConstruction(string name)
        {
            var family = new Family(name);
            // Activator wraps a constructor's exception in a TargetInvocationException; the inner
            // InvalidCastException shows that a plain object is rejected when the provider is
            // constructed, before any handler is added.
            var error = Assert.Throws<TargetInvocationException>(() => Activator.CreateInstance(family.Provider, new object()));
            Assert.IsType<InvalidCastException>(error.InnerException);
        }

        [Theory]
        [MemberData(nameof(Families))]
        public void DisposeUnadvisesEverySinkAndReleasesThePoint(string name)
        {
            var family = new Family(name);
            var source = new EventSource();
            object events = family.EventsOf(source);
            ((IDisposable)events).Dispose();
            Assert.Equal(0, source.Lookups);
            foreach (EventInfo e in family.Events)
            {
                family.Add(events, e, Family.Handler(e, new List<object[]>()));
            }
            family.Add(events, family.Events[0], Family.Handler(family.Events[0], new List<object[]>()));
            // There is one sink per event plus the second one on the first event, so a family with
            // 4 events has 5.
            Assert.Equal(family.Events.Length + 1, family.Sinks(source).Count);
            ((IDisposable)events).Dispose();
            Assert.Empty(family.Sinks(source));
            // Dispose unadvises all of those sinks, including two on the same event, and drops the
            // point's reference.
            Assert.Equal(0, family.References(source));
        }
    }
}
