// Reaches one family's provider as a caller's runtime does, by reflection over its <Family>_Event
// interface, so that one theory can run over all six families.
namespace Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using Microsoft.Office.Interop.Excel;
    using Stubs;

    public sealed class Family
    {
        public static readonly string[] Names = { "AppEvents", "WorkbookEvents", "DocEvents", "ChartEvents", "OLEObjectEvents", "RefreshEvents" };

        public Family(string name)
        {
            EventInterface = typeof(AppEvents_Event).Assembly.GetType("Microsoft.Office.Interop.Excel." + name + "_Event");
            var attribute = (ComEventInterfaceAttribute)EventInterface.GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
            SourceInterface = attribute.SourceInterface;
            Provider = attribute.EventProvider;
        }

        public Type EventInterface { get; }
        public Type SourceInterface { get; }
        public Type Provider { get; }
        public EventInfo[] Events => EventInterface.GetEvents();

        public object EventsOf(EventSource source) => Generic(source, "Events", EventInterface, new object[0]);
        public List<object> Sinks(EventSource source) => (List<object>)Generic(source, "Sinks", SourceInterface, new object[0]);
        public int References(EventSource source) => (int)Generic(source, "References", SourceInterface, new object[0]);

        public void Add(object events, EventInfo e, Delegate handler) => Unwrapped(() => e.AddEventHandler(events, handler));
        public void Remove(object events, EventInfo e, Delegate handler) => Unwrapped(() => e.RemoveEventHandler(events, handler));

        /// <summary>Arguments for the source interface's method of that name, told apart by position.</summary>
        public object[] Arguments(string method) => SourceInterface.GetMethod(method).GetParameters().Select(Argument).ToArray();

        /// <summary>
        /// Has the source call the method of that name on every advised sink; a ref argument comes
        /// back in args.
        /// </summary>
        public void Raise(EventSource source, string method, object[] args)
        {
            MethodInfo call = SourceInterface.GetMethod(method);
            Action<object> raise = sink => call.Invoke(sink, args);
            Generic(source, "Raise", SourceInterface, new object[] { raise });
        }

        public void Raise(EventSource source, string method) => Raise(source, method, Arguments(method));

        /// <summary>
        /// A handler of the event's delegate type that logs the arguments it gets, and sets every
        /// ref bool (Cancel) to true.
        /// </summary>
        public static Delegate Handler(EventInfo e, List<object[]> calls)
        {
            ParameterExpression[] parameters = e.EventHandlerType.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            var body = new List<Expression>
            {
                Expression.Call(Expression.Constant(calls), typeof(List<object[]>).GetMethod("Add"), Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object))))),
            };
            body.AddRange(parameters.Where(p => p.IsByRef).Select(p => Expression.Assign(p, Expression.Constant(true))));
            return Expression.Lambda(e.EventHandlerType, Expression.Block(body), parameters).Compile();
        }

        // A sink that passes one argument in another's place, or drops one, fails the comparison.
        private static object Argument(ParameterInfo parameter, int position)
        {
            Type type = parameter.ParameterType;
            if (type.IsByRef)
            {
                return false;
            }
            if (type == typeof(int))
            {
                return 10 + position;
            }
            if (type == typeof(bool))
            {
                return true;
            }
            if (type == typeof(string))
            {
                return parameter.Name + position;
            }
            return new ModelObject(parameter.Name + position);
        }

        private static object Generic(EventSource source, string method, Type type, object[] args)
        {
            return Unwrapped(() => typeof(EventSource).GetMethod(method).MakeGenericMethod(type).Invoke(source, args));
        }

        private static void Unwrapped(Action call) => Unwrapped(() => { call(); return null; });

        private static object Unwrapped(Func<object> call)
        {
            try
            {
                return call();
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
